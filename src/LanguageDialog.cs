/*
 * Lets the user choose English or Japanese and stores the choice as a culture name in AppConfig.
 * OnLoad fills a two-item list and selects the current setting, and okButton_Click maps the
 * selected index back to "en-US" or "ja-JP" before saving the config. The item order in OnLoad and
 * the index cases in okButton_Click must stay in step.
 */
using System;
using System.Windows.Forms;
#nullable enable

namespace HttpPoster
{
	public partial class LanguageDialog : Form
	{
        public LanguageDialog()
		{
			InitializeComponent();
		}

		private void OnLoad(object sender, EventArgs e)
		{
            selLanguage.Items.Add(Properties.Resources.IDS_LANG_EN);
            selLanguage.Items.Add(Properties.Resources.IDS_LANG_JP);

            // When neither "en-US" nor "ja-JP" is saved, the UI culture decides: a Japanese UI
            // selects index 1, and anything else keeps 0, English.
            int index = 0;
            string lang = HttpPoster.AppConfig.GetLanguage();
            if ("en-US".Equals(lang))
            {
                index = 0;
            }
            else if ("ja-JP".Equals(lang))
            {
                index = 1;
            }
            else
            {
                System.Globalization.CultureInfo culture_jp = new System.Globalization.CultureInfo("ja-JP");
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                if (culture_jp.LCID == culture.LCID)
                {
                    index = 1;
                }
            }
            selLanguage.SelectedIndex = index;
        }

        private void okButton_Click(object sender, EventArgs e)
		{
            string lang;
            switch (selLanguage.SelectedIndex)
            {
                case 0:
                    lang = "en-US";
                    break;
                case 1:
                    lang = "ja-JP";
                    break;
                default:
                    lang = "en-US";
                    break;
            }
            // Only OK writes and saves the language; Cancel closes and leaves the config
            // unchanged.
            HttpPoster.AppConfig.SetLanguage(lang);
            HttpPoster.AppConfig.SaveFile();

            Close();
        }

		private void cancelButton_Click(object sender, EventArgs e)
		{
            Close();
        }
	}
}
