using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace HttpPoster
{
	/// <summary>
	/// メインウィンドウ
	/// </summary>
	public partial class HttpPoster : Form
	{
		// アプリケーション設定 (各ダイアログから参照)
		public static AppSettingFile AppConfig;

		// 設定ファイルがなかった (初回起動)
		private bool isFirstStart;

		public HttpPoster()
		{
			AppConfig = new AppSettingFile();
			isFirstStart = (AppConfig.IsExistConfig() == false);
			AppConfig.LoadFile();

			// The saved language must be in place before InitializeComponent reads the resources.
			string lang = AppConfig.GetLanguage();
			if (lang.Length > 0)
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
			}
			AppLog.Open(AppConfig.GetLogEnabled(), AppConfig.GetLogSaveFolder());

			InitializeComponent();
		}

		private void OnLoad(object sender, EventArgs e)
		{
			// 初回起動時は試用期間を開始する
			if (isFirstStart)
			{
				AppConfig.SetTrial();
				AppConfig.SaveFile();
			}

			// ライセンスも試用期間もなければユーザー登録
			if (AppConfig.IsLicence() == false && AppConfig.IsTrial() == false)
			{
				using (UserRegistDialog dlg = new UserRegistDialog())
				{
					dlg.ShowDialog(this);
					if (dlg.Result != DialogResult.OK)
					{
						Close();
						return;
					}
				}
			}
		}

		private void exitMenu_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void logMenu_Click(object sender, EventArgs e)
		{
			using (SettingDialog dlg = new SettingDialog())
			{
				dlg.ShowDialog(this);
				if (dlg.Result == DialogResult.OK)
				{
					// 新しい設定でログを開き直す
					AppLog.Close();
					AppLog.Open(AppConfig.GetLogEnabled(), AppConfig.GetLogSaveFolder());
				}
			}
		}

		private void languageMenu_Click(object sender, EventArgs e)
		{
			using (LanguageDialog dlg = new LanguageDialog())
			{
				dlg.ShowDialog(this);
			}
		}

		private void registMenu_Click(object sender, EventArgs e)
		{
			using (UserRegistDialog dlg = new UserRegistDialog())
			{
				dlg.ShowDialog(this);
			}
		}

		private void aboutMenu_Click(object sender, EventArgs e)
		{
			using (AboutDialog dlg = new AboutDialog())
			{
				dlg.ShowDialog(this);
			}
		}
	}
}
