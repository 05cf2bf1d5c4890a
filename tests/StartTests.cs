/*
 * Starts the program in three situations a user can meet: a first run, a second instance, and a
 * settings file with neither licence nor trial. Each test runs in an empty folder, so
 * httpposter.ini is present only when the test writes it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HttpPoster.Tests
{
    public class StartTests : TestBase
    {
        [Fact]
        public void FirstStartBeginsTrialAndOpensMainForm()
        {
            using (var form = new HttpPoster())
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.True(HttpPoster.AppConfig.IsTrial());
                // On the first start the settings file is created in the current folder.
                Assert.True(File.Exists("httpposter.ini"));
            }
        }

        [Fact]
        public void SecondInstanceEndsWithoutOpeningAWindow()
        {
            using (var held = new ManualResetEvent(false))
            using (var release = new ManualResetEvent(false))
            {
                // Holds the named mutex on its own thread, since a mutex must be released by the
                // thread that took it. The events make Main run only while the mutex is held.
                var first = new Thread(() =>
                {
                    using (var mutex = new Mutex(false, "BrivoDor"))
                    {
                        mutex.WaitOne();
                        held.Set();
                        release.WaitOne();
                        mutex.ReleaseMutex();
                    }
                });
                first.Start();
                held.WaitOne();
                bool opened = false;
                using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    // Closes any form that Main opens and records that it appeared, so the test
                    // can end even if a window shows.
                    timer.Tick += (s, e) =>
                    {
                        if (Application.OpenForms.Count > 0)
                        {
                            opened = true;
                            Application.OpenForms[0].Close();
                        }
                    };
                    timer.Start();
                    // Main is non-public, so it is reached by reflection.
                    typeof(HttpPoster).Assembly.GetType("HttpPoster.Program")
                        .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                release.Set();
                first.Join();
                Assert.False(opened);
            }
        }

        [Fact]
        public void WithoutLicenceOrTrialRegistrationIsAskedAndCancelEndsTheProgram()
        {
            // A file with only an empty language element carries neither a licence nor a trial.
            File.WriteAllText("httpposter.ini", "<http_poster_config><language /></http_poster_config>");
            using (var form = new HttpPoster())
            {
                // Showing the form opens the registration dialog; cancelling it must leave the
                // form hidden.
                Assert.Equal("UserRegistDialog\n", CloseDialogs(() => form.Show()));
                Assert.False(form.Visible);
            }
        }
    }
}
