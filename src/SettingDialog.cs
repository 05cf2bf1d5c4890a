/*
 * Edits the logging setting: whether logging is on and which folder it writes to. OnLoad copies
 * both values from AppConfig, SetLogSettingEnabled disables the folder controls while logging is
 * off, and okButton_Click writes both values back and saves the config. Result tells the caller
 * whether OK was pressed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
#nullable enable

namespace HttpPoster
{
	public partial class SettingDialog : Form
	{
		// 終了結果
		public DialogResult Result
		{
			get;
			set;
		}

        public SettingDialog()
		{
			InitializeComponent();

			// Cancel is the default, so closing the window any way other than OK reports Cancel.
			Result = DialogResult.Cancel;
		}

		private void OnLoad(object sender, EventArgs e)
		{
			// 文字列メッセージログ出力
			checkOutputLog.Checked = HttpPoster.AppConfig.GetLogEnabled();
			editLogFilePath.Text = HttpPoster.AppConfig.GetLogSaveFolder();

			SetLogSettingEnabled();
		}

		private void selPathButton_Click(object sender, EventArgs e)
		{
            using FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = Properties.Resources.IDS_FILEDLG_TITLE3;
            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            dlg.SelectedPath = editLogFilePath.Text;
            dlg.ShowNewFolderButton = true;
            // The browser opens at the current text, and only an OK there replaces the path.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                editLogFilePath.Text = dlg.SelectedPath;
            }
        }

		private void checkOutputLog_CheckedChanged(object sender, EventArgs e)
		{
			SetLogSettingEnabled();
		}

		// ログ設定ダイアログ内 有効状態設定
		private void SetLogSettingEnabled()
		{
			if ( checkOutputLog.Checked )
			{
				selPathButton.Enabled = true;
				editLogFilePath.Enabled = true;
            }
			else
			{
				selPathButton.Enabled = false;
				editLogFilePath.Enabled = false;
            }
        }

		private void okButton_Click(object sender, EventArgs e)
		{
			// The folder is saved even when logging is unchecked, so the path is kept for later.
			HttpPoster.AppConfig.SetLogEnabled(checkOutputLog.Checked);
			HttpPoster.AppConfig.SetLogSaveFolder(editLogFilePath.Text);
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
