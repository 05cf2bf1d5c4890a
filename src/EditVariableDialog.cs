/*
 * Dialog that edits one HttpReqVariable: its name, data type, initial value, increment, format and
 * file name. The constructor passes the caller's value to Copy on a private instance, Load fills
 * the controls and the type list from it, and OK writes every control back into that instance and
 * sets Result. After closing, callers check Result and read the edited values through
 * GetResultData; a file picker only fills the file name box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using HttpPoster.Properties;

namespace HttpPoster
{
	/// <summary>
	/// 変数入力定義用のダイアログクラス
	/// </summary>
	public class EditVariableDialog : Form
	{
		/// <summary>
		/// ダイアログへの入力値を初期化して、ダイアログを使用する準備を行います
		/// </summary>
		/// <param name="para">入力値の初期化に使用するパラメータ</param>
		public EditVariableDialog(HttpReqVariable para)
		{
			// A null argument leaves the dialog starting from a default HttpReqVariable.
			if (para != null)
			{
				resultVal.Copy(para);
			}

			InitializeComponent();

			// Result starts as Cancel, so any close other than the OK button reports cancel.
			this.Result = DialogResult.Cancel;
		}

		public DialogResult Result { get; set; }

		private HttpReqVariable resultVal = new HttpReqVariable();

		private void OnLoad(object sender, EventArgs e)
		{
			this.editVarName.Text = resultVal.Name;
			this.editInitVal.Text = resultVal.InitVal;
			this.editIncVal.Text = resultVal.Increment;
			this.editFormat.Text = resultVal.Format;
			this.editFileName.Text = resultVal.FileName;

			// The items are added in number, string, datetime order so that each list index equals
			// the matching DATATYPE value; okButton_Click relies on that when it casts
			// SelectedIndex back.
			this.selDataType.Items.Add(Resources.IDS_VAR_TYPE_NUMBER);
			this.selDataType.Items.Add(Resources.IDS_VAR_TYPE_STRING);
			this.selDataType.Items.Add(Resources.IDS_VAR_TYPE_DATETIME);

			int sel = 0;
			// Any type below 0 or not below NONE cannot be shown in the list, so the selection
			// falls back to index 0.
			if(0 <= (int)resultVal.Type && (int)HttpReqVariable.DATATYPE.NONE > (int)resultVal.Type)
			{
				sel = (int)resultVal.Type;
			}
			this.selDataType.SelectedIndex = sel;
		}

		private void fileSelButton_Click(object sender, EventArgs e)
		{
			using OpenFileDialog dlg = new OpenFileDialog();
			dlg.FileName = "";
			dlg.InitialDirectory = "";
			dlg.Filter = Resources.IDS_FILEDLG_FILTER2;
			dlg.FilterIndex = 1;
			dlg.Title = Resources.IDS_FILEDLG_TITLE2;
			dlg.RestoreDirectory = true;

			// A cancelled file dialog leaves the current file name text unchanged.
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Set file path
				this.editFileName.Text = dlg.FileName;
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			resultVal.Name = editVarName.Text;
			// The list is a drop-down with no free text and always has an item selected after
			// Load, so the index is one of the three listed types.
			resultVal.Type = (HttpReqVariable.DATATYPE)selDataType.SelectedIndex;
			resultVal.InitVal = editInitVal.Text;
			resultVal.Increment = editIncVal.Text;
			resultVal.Format = editFormat.Text;
			resultVal.FileName = editFileName.Text;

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
		public HttpReqVariable GetResultData()
		{
			// Returns the dialog's own instance, so the object passed in is unchanged unless the
			// caller copies this result back.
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EditVariableDialog));
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.label1 = new Label();
			this.editVarName = new TextBox();
			this.label2 = new Label();
			this.selDataType = new ComboBox();
			this.label3 = new Label();
			this.editInitVal = new TextBox();
			this.label4 = new Label();
			this.editIncVal = new TextBox();
			this.label5 = new Label();
			this.editFormat = new TextBox();
			this.label6 = new Label();
			this.editFileName = new TextBox();
			this.fileSelButton = new Button();
			this.groupBox1 = new GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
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
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// editVarName
			// 
			resources.ApplyResources(this.editVarName, "editVarName");
			this.editVarName.Name = "editVarName";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// selDataType
			// 
			this.selDataType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.selDataType.FormattingEnabled = true;
			resources.ApplyResources(this.selDataType, "selDataType");
			this.selDataType.Name = "selDataType";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// editInitVal
			// 
			resources.ApplyResources(this.editInitVal, "editInitVal");
			this.editInitVal.Name = "editInitVal";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// editIncVal
			// 
			resources.ApplyResources(this.editIncVal, "editIncVal");
			this.editIncVal.Name = "editIncVal";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// editFormat
			// 
			resources.ApplyResources(this.editFormat, "editFormat");
			this.editFormat.Name = "editFormat";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// editFileName
			// 
			resources.ApplyResources(this.editFileName, "editFileName");
			this.editFileName.Name = "editFileName";
			// 
			// fileSelButton
			// 
			resources.ApplyResources(this.fileSelButton, "fileSelButton");
			this.fileSelButton.Name = "fileSelButton";
			this.fileSelButton.UseVisualStyleBackColor = true;
			this.fileSelButton.Click += new EventHandler(this.fileSelButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.fileSelButton);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.editFileName);
			this.groupBox1.Controls.Add(this.selDataType);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.editVarName);
			this.groupBox1.Controls.Add(this.editFormat);
			this.groupBox1.Controls.Add(this.editInitVal);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.editIncVal);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// EditVariableDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "EditVariableDialog";
			this.Load += new EventHandler(this.OnLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Windows Form Designer generated code
		private IContainer components;
		private Button cancelButton;
		private Button okButton;
		private Label label1;
		private TextBox editVarName;
		private Label label2;
		private ComboBox selDataType;
		private Label label3;
		private TextBox editInitVal;
		private Label label4;
		private TextBox editIncVal;
		private Label label5;
		private TextBox editFormat;
		private Label label6;
		private TextBox editFileName;
		private Button fileSelButton;
		private GroupBox groupBox1;
	}
}
