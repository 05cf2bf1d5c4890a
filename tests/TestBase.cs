using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HttpPoster.Tests
{
    /// <summary>
    /// Runs each test in a new empty folder, the program's current folder, with its own
    /// per-user data folder, so no settings or backup of another run are seen.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string Dir;
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly System.Globalization.CultureInfo oldCulture = Thread.CurrentThread.CurrentUICulture;

        protected TestBase()
        {
            Dir = Path.Combine(Path.GetTempPath(), "httpposter-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Dir, "userdata"));
            Environment.CurrentDirectory = Dir;
        }

        public void Dispose()
        {
            AppLog.Close();
            Thread.CurrentThread.CurrentUICulture = oldCulture;
            Environment.CurrentDirectory = oldDir;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        protected static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        protected static void Call(object obj, string name, params object[] args)
        {
            MethodInfo method = obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (args.Length == 0 && method.GetParameters().Length == 2)
            {
                args = new object[] { obj, EventArgs.Empty };
            }
            method.Invoke(obj, args);
        }

        /// <summary>
        /// Runs action and ends each modal window it shows with answer (Cancel, as the window's
        /// close box does, by default); returns the text of each message box and the class name of each other window, a line
        /// each.
        /// </summary>
        protected static string CloseDialogs(Action action, DialogResult answer = DialogResult.Cancel)
        {
            string texts = "";
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Modal)
                        {
                            bool box = form.GetType().Name == "MessageBoxForm";
                            texts += (box ? Field<string>(form, "msgbox_text") : form.GetType().Name) + "\n";
                            form.DialogResult = answer;
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
