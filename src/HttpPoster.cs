/*
 * Runs the main window. The constructor loads the settings and sets the UI culture and the log
 * before the controls are built. OnLoad handles the trial and registration checks and then fills
 * the lists. GetEditor reads every control into a new HttpReqMessage, and SetEditor and SetRequest
 * write a message back. Variables and auth are kept in editVariables and editAuth and changed only
 * through dialogs. Send runs through HttpClientCtrl.SendAll, then the message goes to the top of
 * the saved history. The rows of listRequests and selURL match the lists in requestFile and
 * oneShot by index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using HttpPoster.Properties;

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

		// 送信履歴
		private HttpOneShotFile oneShot = new HttpOneShotFile();
		// 編集中の変数と認証情報
		private List<HttpReqVariable> editVariables = new List<HttpReqVariable>();
		/// <summary>
		/// Holds the auth fields from the dialog. Whether auth is used comes from checkAuth
		/// instead.
		/// </summary>
		private HttpAuth editAuth = new HttpAuth();
		// リクエストファイル
		private HttpRequestFile requestFile = new HttpRequestFile();

		public HttpPoster()
		{
			AppConfig = new AppSettingFile();
			// This is read before LoadFile, so that OnLoad can tell whether to start the trial.
			isFirstStart = (AppConfig.IsExistConfig() == false);
			AppConfig.LoadFile();

			// The saved language must be in place before InitializeComponent reads the resources.
			string lang = AppConfig.GetLanguage();
			// An empty language keeps the system's UI culture.
			if (lang.Length > 0)
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
			}
			// The log is open before any request can be sent.
			AppLog.Open(AppConfig.GetLogEnabled(), AppConfig.GetLogSaveFolder());

			InitializeComponent();
		}

		private void OnLoad(object sender, EventArgs e)
		{
			// 初回起動時は試用期間を開始する
			if (isFirstStart)
			{
				// The trial is started and saved only on the first start.
				AppConfig.SetTrial();
				AppConfig.SaveFile();
			}

			// ライセンスも試用期間もなければユーザー登録
			if (AppConfig.IsLicence() == false && AppConfig.IsTrial() == false)
			{
				// Any result other than OK closes the window, and the rest of the setup is
				// skipped.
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

			// The item orders follow HttpClientCtrl.METHOD and HttpReqMessage.CONTENTTYPE.
			selMethod.Items.AddRange(Enum.GetNames(typeof(HttpClientCtrl.METHOD)));
			selContentType.Items.AddRange(HttpReqMessage.ContentTypeNames);
			gridQuery.Columns.Add("key", Resources.IDS_TITLE_KEY);
			gridQuery.Columns.Add("value", Resources.IDS_TITLE_VAL);
			listVariables.Columns.Add(Resources.IDS_VAR_LIST_NAME, 80);
			listVariables.Columns.Add(Resources.IDS_VAR_LIST_TYPE, 60);
			listVariables.Columns.Add(Resources.IDS_VAR_LIST_INIT, 60);
			listVariables.Columns.Add(Resources.IDS_VAR_LIST_INC, 50);
			listVariables.Columns.Add(Resources.IDS_VAR_LIST_FORMAT, 50);
			listVariables.Columns.Add(Resources.IDS_VAR_LIST_FILE, 100);
			checkAuth.Text = Resources.IDS_AUTH_BASIC;
			listRequests.Columns.Add(Resources.IDS_TITLE_NAME, 200);

			oneShot.LoadFile();
			SetURLList();
			SetEditor(new HttpReqMessage());
		}

		// 編集中のリクエストを取得
		private HttpReqMessage GetEditor()
		{
			HttpReqMessage msg = new HttpReqMessage();
			msg.Title = editTitle.Text;
			msg.HttpMethod = (HttpClientCtrl.METHOD)selMethod.SelectedIndex;
			msg.HttpURL = selURL.Text;
			// The grid's blank entry row is skipped. Convert.ToString turns an empty cell into "",
			// and GetRequestURL then drops an empty key.
			foreach (DataGridViewRow row in gridQuery.Rows)
			{
				if (row.IsNewRow == false)
				{
					msg.Querys.Add(new HttpReqQuery { Key = Convert.ToString(row.Cells[0].Value), Value = Convert.ToString(row.Cells[1].Value) });
				}
			}
			HttpReqMessage.CopyVariables(editVariables, msg.Variables);
			msg.BodyType = (HttpReqMessage.CONTENTTYPE)selContentType.SelectedIndex;
			msg.BodyMessage = editBody.Text;
			msg.Auth.Copy(editAuth);
			// The checkbox overrides the UsedAuth value copied with editAuth.
			msg.Auth.UsedAuth = checkAuth.Checked;
			// The designer limits these values to 1..1000000 repeats and 0..3600000 ms.
			msg.RepeatCount = (int)numRepeat.Value;
			msg.IntervalTime = (int)numInterval.Value;
			return msg;
		}

		/// <summary>
		/// Shows the method, URL, queries, body, content type and auth of msg; a history entry
		/// holds no more than these.
		/// </summary>
		private void SetEditor(HttpReqMessage msg)
		{
			// Title, variables, repeat count and interval are left as they are.
			selMethod.SelectedIndex = (int)msg.HttpMethod;
			selURL.Text = msg.HttpURL;
			gridQuery.Rows.Clear();
			foreach (HttpReqQuery query in msg.Querys)
			{
				gridQuery.Rows.Add(query.Key, query.Value);
			}
			selContentType.SelectedIndex = (int)msg.BodyType;
			editBody.Text = msg.BodyMessage;
			editAuth.Copy(msg.Auth);
			checkAuth.Checked = msg.Auth.UsedAuth;
		}

		// リクエストのすべてを表示
		private void SetRequest(HttpReqMessage msg)
		{
			SetEditor(msg);
			editTitle.Text = msg.Title;
			HttpReqMessage.CopyVariables(msg.Variables, editVariables);
			SetVariableList();
			// A value from the file outside the boxes' range is brought into it.
			numRepeat.Value = Math.Max(numRepeat.Minimum, Math.Min(numRepeat.Maximum, msg.RepeatCount));
			numInterval.Value = Math.Max(numInterval.Minimum, Math.Min(numInterval.Maximum, msg.IntervalTime));
		}

		// 履歴のURLをリストに設定
		private void SetURLList()
		{
			// The text is kept and put back, so the URL being edited stays after the items are
			// rebuilt.
			string url = selURL.Text;
			selURL.Items.Clear();
			foreach (HttpReqMessage msg in oneShot.HttpReqests)
			{
				selURL.Items.Add(msg.HttpURL);
			}
			selURL.Text = url;
		}

		private void selURL_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (selURL.SelectedIndex >= 0)
			{
				// The combo box items were added in the same order as oneShot.HttpReqests, so the
				// indexes match.
				SetEditor(oneShot.HttpReqests[selURL.SelectedIndex]);
			}
		}

		private async void sendButton_Click(object sender, EventArgs e)
		{
			HttpReqMessage msg = GetEditor();
			string name;
			// When a variable can't be set up, its name is shown and nothing is sent.
			if (msg.InitVariables(out name) == false)
			{
				MessageBox.Show(string.Format(Resources.IDS_MSG_ERR02, name), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The button stays disabled until all repeats finish, so a second click can't start
			// another run meanwhile.
			sendButton.Enabled = false;
			// SendAll's own awaits resume on this UI thread, so AddResponse can write to
			// editResponse.
			await HttpClientCtrl.SendAll(msg, AddResponse);
			sendButton.Enabled = true;

			// 送信したリクエストを履歴の先頭へ
			HttpReqMessage history = new HttpReqMessage();
			// A copy goes into the history, which is saved and then shown again in the URL list.
			history.Copy(msg);
			oneShot.SetListTop(history);
			oneShot.SaveFile();
			SetURLList();
		}

		private void AddResponse(string text)
		{
			// Each result is followed by one blank line.
			editResponse.AppendText(text + "\r\n");
		}

		private void clearButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(Resources.IDS_MSG_RESP_CLR, Resources.IDS_TITLE_RESP_CLR, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				editResponse.Clear();
			}
		}

		// 変数一覧の表示
		private void SetVariableList()
		{
			listVariables.Items.Clear();
			foreach (HttpReqVariable variable in editVariables)
			{
				listVariables.Items.Add(new ListViewItem(new string[] {
					variable.Name, HttpReqVariable.GetDataTypeString(variable.Type), variable.InitVal,
					variable.Increment, variable.Format, variable.FileName }));
			}
		}

		/// <summary>
		/// Puts variable at index, or at the end when index is -1, unless another variable has its
		/// name.
		/// </summary>
		private void SetVariable(HttpReqVariable variable, int index)
		{
			// The entry being edited is skipped, so saving a variable under its own name passes.
			// Adding, with index -1, checks every entry.
			for (int i = 0; i < editVariables.Count; i++)
			{
				if (i != index && editVariables[i].Name == variable.Name)
				{
					MessageBox.Show(string.Format(Resources.IDS_MSG_ERR01, variable.Name), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			if (index < 0)
			{
				editVariables.Add(variable);
			}
			else
			{
				// An edit copies into the existing object and keeps its place in the list.
				editVariables[index].Copy(variable);
			}
			SetVariableList();
		}

		// 選択中の行 (なければ-1)
		private static int SelectedIndex(ListView list)
		{
			// MultiSelect is off, so the first selected row is the only one.
			return (list.SelectedIndices.Count > 0) ? list.SelectedIndices[0] : -1;
		}

		private void varAddButton_Click(object sender, EventArgs e)
		{
			using (EditVariableDialog dlg = new EditVariableDialog(null))
			{
				dlg.ShowDialog(this);
				if (dlg.Result == DialogResult.OK)
				{
					SetVariable(dlg.GetResultData(), -1);
				}
			}
		}

		private void varEditButton_Click(object sender, EventArgs e)
		{
			int index = SelectedIndex(listVariables);
			if (index < 0)
			{
				return;
			}
			// The dialog starts from the selected variable. The list changes only if SetVariable
			// accepts the result.
			using (EditVariableDialog dlg = new EditVariableDialog(editVariables[index]))
			{
				dlg.ShowDialog(this);
				if (dlg.Result == DialogResult.OK)
				{
					SetVariable(dlg.GetResultData(), index);
				}
			}
		}

		private void varDelButton_Click(object sender, EventArgs e)
		{
			int index = SelectedIndex(listVariables);
			// The confirmation is asked for only when a row is selected.
			if (index >= 0
				&& MessageBox.Show(string.Format(Resources.IDS_MSG_DEL1, editVariables[index].Name), Resources.IDS_TITLE_DEL1, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				editVariables.RemoveAt(index);
				SetVariableList();
			}
		}

		private void fileButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Title = Resources.IDS_FILEDLG_TITLE1;
				dlg.Filter = Resources.IDS_FILEDLG_FILTER1;
				// The settings and history files are opened by relative names.
				dlg.RestoreDirectory = true;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// The chosen path becomes the body text. With the FILE content type, Send
					// reads the file at this path.
					editBody.Text = dlg.FileName;
				}
			}
		}

		private void authButton_Click(object sender, EventArgs e)
		{
			using (AuthSettingDialog dlg = new AuthSettingDialog(editAuth))
			{
				dlg.ShowDialog(this);
				if (dlg.Result == DialogResult.OK)
				{
					// Only OK replaces the auth being edited.
					editAuth.Copy(dlg.GetResultData());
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
				// The culture is set only in the constructor, so this window's text doesn't change
				// here.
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

		// リクエスト一覧の表示
		private void SetRequestList()
		{
			listRequests.Items.Clear();
			foreach (HttpReqMessage msg in requestFile.HttpReqests)
			{
				// Rows are added in list order, so a row index is also an index into
				// requestFile.HttpReqests.
				listRequests.Items.Add(msg.Title);
			}
		}

		private void listRequests_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = SelectedIndex(listRequests);
			if (index >= 0)
			{
				// Unlike a history pick, selecting a row also loads the title, variables, repeat
				// count and interval.
				SetRequest(requestFile.HttpReqests[index]);
			}
		}

		private void addReqButton_Click(object sender, EventArgs e)
		{
			// GetEditor builds a new message, so later edits in the form don't change this entry.
			requestFile.HttpReqests.Add(GetEditor());
			SetRequestList();
		}

		private void updateReqButton_Click(object sender, EventArgs e)
		{
			int index = SelectedIndex(listRequests);
			if (index >= 0)
			{
				// Replaces the selected entry with what the form shows now.
				requestFile.HttpReqests[index] = GetEditor();
				SetRequestList();
			}
		}

		private void deleteReqButton_Click(object sender, EventArgs e)
		{
			int index = SelectedIndex(listRequests);
			if (index >= 0
				&& MessageBox.Show(string.Format(Resources.IDS_MSG_DEL1, requestFile.HttpReqests[index].Title), Resources.IDS_TITLE_DEL1, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				requestFile.HttpReqests.RemoveAt(index);
				SetRequestList();
			}
		}

		private void openMenu_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = Resources.IDS_FILEDLG_FILTER1;
				dlg.RestoreDirectory = true;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					OpenRequestFile(dlg.FileName);
				}
			}
		}

		private void OpenRequestFile(string fileName)
		{
			requestFile.FileName = fileName;
			// The editor keeps its content until a row is selected.
			requestFile.LoadFile();
			SetRequestList();
		}

		private void saveMenu_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = Resources.IDS_FILEDLG_FILTER1;
				dlg.RestoreDirectory = true;
				// The dialog starts at the current file name.
				dlg.FileName = requestFile.FileName;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					requestFile.FileName = dlg.FileName;
					// Added, updated or deleted requests reach the file only here, when the dialog
					// ends with OK.
					requestFile.SaveFile();
				}
			}
		}
	}
}
