/*
 * Dialog that edits the user name and password of an HttpAuth. The constructor passes the caller's
 * value to Copy on a private instance, the Load handler fills the text boxes from it, and OK
 * writes the boxes back into that instance. After the dialog closes, callers check Result and read
 * the edited values through GetResultData.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using HttpPoster.Properties;

namespace HttpPoster
{
	/// <summary>
	/// 認証設定用のダイアログクラス
	/// </summary>
	public class AuthSettingDialog : Form
	{
		/// <summary>
		/// ダイアログへの入力値を初期化して、ダイアログを使用する準備を行います
		/// </summary>
		/// <param name="auth">入力値の初期化に使用するパラメータ</param>
		public AuthSettingDialog(HttpAuth auth)
		{
			// With a null argument the dialog starts from a default HttpAuth.
			if (auth != null)
			{
				resultVal.Copy(auth);
			}

			InitializeComponent();

			// Result starts as Cancel, so closing through the title bar or Escape counts as
			// cancelled; only the OK handler sets OK.
			this.Result = DialogResult.Cancel;
		}

		public DialogResult Result { get; set; }

		private HttpAuth resultVal = new HttpAuth();

		private void OnLoad(object sender, EventArgs e)
		{
			this.editUserName.Text = resultVal.UserName;
			this.editPassword.Text = resultVal.Password;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// The password box's text is stored as typed, and the private instance changes only
			// when OK is pressed.
			resultVal.UserName = this.editUserName.Text;
			resultVal.Password = this.editPassword.Text;

			this.Result = DialogResult.OK;
			this.Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Result = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// ダイアログの入力結果を返します
		/// </summary>
		/// <returns>設定値情報を返します</returns>
		public HttpAuth GetResultData()
		{
			// Returns the dialog's own instance, not the object given to the constructor, so that
			// object is untouched unless the caller copies the result back.
			return resultVal;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AuthSettingDialog));
			this.groupBox1 = new GroupBox();
			this.editPassword = new TextBox();
			this.label3 = new Label();
			this.editUserName = new TextBox();
			this.label2 = new Label();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.editPassword);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.editUserName);
			this.groupBox1.Controls.Add(this.label2);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// editPassword
			// 
			resources.ApplyResources(this.editPassword, "editPassword");
			this.editPassword.Name = "editPassword";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// editUserName
			// 
			resources.ApplyResources(this.editUserName, "editUserName");
			this.editUserName.Name = "editUserName";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// AuthSettingDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "AuthSettingDialog";
			this.Load += new EventHandler(this.OnLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Windows Form Designer generated code
		private IContainer components;
		private GroupBox groupBox1;
		private Button cancelButton;
		private Button okButton;
		private TextBox editPassword;
		private Label label3;
		private TextBox editUserName;
		private Label label2;
	}
}
