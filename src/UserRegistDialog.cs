/*
 * Collects a user name and licence key and registers them through AppConfig. okButton_Click checks
 * in turn for an empty name, an empty key and a key that SetLicence rejects. Each failure shows an
 * error and keeps the dialog open. Only when all checks pass does it store the name, call
 * SaveLicenceToRegistory, save the config and report OK through Result.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
#nullable enable

namespace HttpPoster
{
	public partial class UserRegistDialog : Form
	{
		// 終了結果
		public DialogResult Result
		{
			get;
			set;
		}

        public UserRegistDialog()
		{
			InitializeComponent();

			// Result stays Cancel unless every check in okButton_Click passes.
			Result = DialogResult.Cancel;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			editUserName.Text = "";
            editLicenseKey.Text = "";
        }

        /// <summary>
        /// Opens a web page: the Japanese one when the UI culture is ja-JP, and the other page for
        /// every other culture.
        /// </summary>
        private void toBuyButton_Click(object sender, EventArgs e)
        {
            System.Globalization.CultureInfo culture_jp = new System.Globalization.CultureInfo("ja-JP");
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            if (culture_jp.LCID == culture.LCID)
            {
                Process.Start("https://cylebex.com/soft/HttpPoster/index.htm#license");
            }
            else
            {
                Process.Start("https://cylebex.com/en/HttpPoster/index.htm#license");
            }
        }

        private void okButton_Click(object sender, EventArgs e)
		{
            if (string.IsNullOrEmpty(editUserName.Text))
            {
                MessageBox.Show(Properties.Resources.IDS_LICENCE_ERR1, Properties.Resources.IDS_LICENCE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrEmpty(editLicenseKey.Text))
            {
                MessageBox.Show(Properties.Resources.IDS_LICENCE_ERR2, Properties.Resources.IDS_LICENCE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (HttpPoster.AppConfig.SetLicence(editLicenseKey.Text) == false)
            {
                MessageBox.Show(Properties.Resources.IDS_LICENCE_ERR3, Properties.Resources.IDS_LICENCE_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The name is stored only after SetLicence accepts the key, so a rejected key leaves
            // the user name unset.
            HttpPoster.AppConfig.SetUserName(editUserName.Text);

            // Registryの書込み
            HttpPoster.AppConfig.SaveLicenceToRegistory();
            HttpPoster.AppConfig.SaveFile();

            Result = DialogResult.OK;
			Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Result = DialogResult.Cancel;
			Close();
		}

	}
}
