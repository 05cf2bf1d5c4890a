/*
 * Drives the settings, language, registration and about dialogs through their private controls and
 * handlers by reflection. It then checks what each dialog leaves in the settings file, the log
 * folder or the main form. Tests that read HttpPoster.AppConfig first assign a fresh
 * AppSettingFile or construct a main form, because the dialogs read and write that shared object.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace HttpPoster.Tests
{
    public class DialogTests : TestBase
    {
        [Fact]
        public void LogSettingsAreSavedAndTheLogIsWrittenThere()
        {
            HttpPoster.AppConfig = new AppSettingFile();
            string folder = Path.Combine(Dir, "logs");
            Directory.CreateDirectory(folder);
            using (var dlg = new SettingDialog())
            {
                Field<CheckBox>(dlg, "checkOutputLog").Checked = true;
                Field<TextBox>(dlg, "editLogFilePath").Text = folder;
                // Call supplies the sender and EventArgs.Empty here, because the handler takes two
                // parameters and no arguments were given.
                Call(dlg, "okButton_Click");
                Assert.Equal(DialogResult.OK, dlg.Result);
            }
            // A second settings object reads the file from disk, so these assertions prove the
            // values were saved and not only kept in memory.
            var config = new AppSettingFile();
            Assert.True(config.LoadFile());
            Assert.True(config.GetLogEnabled());
            Assert.Equal(folder + "/", config.GetLogSaveFolder());

            AppLog.Open(config.GetLogEnabled(), config.GetLogSaveFolder());
            AppLog.Message("hello\n");
            AppLog.Close();
            // Exactly one log file must match the pattern, and its text must end with the message
            // after a prefix that closes with ']'.
            string[] logs = Directory.GetFiles(folder, "HTTP_POSTER_*.log");
            Assert.Single(logs);
            Assert.EndsWith("] hello\n", File.ReadAllText(logs[0]));
        }

        [Fact]
        public void ChosenLanguageIsSavedAndShownAtTheNextStart()
        {
            using (new HttpPoster())
            using (var dlg = new LanguageDialog())
            {
                // Invoked directly because the dialog is never shown; it fills the language list
                // that the next line selects from.
                Call(dlg, "OnLoad");
                Field<ComboBox>(dlg, "selLanguage").SelectedIndex = 0;
                Call(dlg, "okButton_Click");
            }
            // A fresh main form reads the saved language back, so its menu text and the resource
            // strings come out in English.
            using (var form = new HttpPoster())
            {
                Assert.Equal("en-US", HttpPoster.AppConfig.GetLanguage());
                Assert.Equal("&File", Field<ToolStripMenuItem>(form, "fileMenu").Text);
                Assert.Equal("Key", Properties.Resources.IDS_TITLE_KEY);
            }
        }

        [Fact]
        public void UserRegistrationRefusesEmptyNameEmptyKeyAndWrongKey()
        {
            HttpPoster.AppConfig = new AppSettingFile();
            using (var dlg = new UserRegistDialog())
            {
                var name = Field<TextBox>(dlg, "editUserName");
                var key = Field<TextBox>(dlg, "editLicenseKey");
                // Each press of OK runs under CloseDialogs, which answers the message box and
                // returns its text followed by a newline.
                string Ok() => CloseDialogs(() => Call(dlg, "okButton_Click"));

                // Three cases in turn: a key without a name, a name without a key, and a non-empty
                // key that is refused for that name.
                key.Text = "ABCDEFGHIJKLMNOP";
                Assert.Equal(Properties.Resources.IDS_LICENCE_ERR1 + "\n", Ok());
                name.Text = "user";
                key.Text = "";
                Assert.Equal(Properties.Resources.IDS_LICENCE_ERR2 + "\n", Ok());
                key.Text = "ABCDEFGHIJKLMNOP";
                Assert.Equal(Properties.Resources.IDS_LICENCE_ERR3 + "\n", Ok());

                // None of the refusals closes the dialog with OK or stores a licence or a user
                // name.
                Assert.Equal(DialogResult.Cancel, dlg.Result);
                Assert.False(HttpPoster.AppConfig.IsLicence());
                Assert.Equal("", HttpPoster.AppConfig.GetUserName());
            }
        }

        [Fact]
        public void AboutShowsTheAssemblyVersion()
        {
            using (var dlg = new AboutDialog())
            {
                dlg.Show();
                Assert.Equal("Version " + typeof(AboutDialog).Assembly.GetName().Version,
                    Field<Label>(dlg, "VersionLabel").Text);
            }
        }
    }
}
