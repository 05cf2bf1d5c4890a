namespace HttpPoster
{
	partial class SettingDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDialog));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkOutputLog = new System.Windows.Forms.CheckBox();
			this.selPathButton = new System.Windows.Forms.Button();
			this.editLogFilePath = new System.Windows.Forms.TextBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkOutputLog);
			this.groupBox1.Controls.Add(this.selPathButton);
			this.groupBox1.Controls.Add(this.editLogFilePath);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// checkOutputLog
			// 
			resources.ApplyResources(this.checkOutputLog, "checkOutputLog");
			this.checkOutputLog.Name = "checkOutputLog";
			this.checkOutputLog.UseVisualStyleBackColor = true;
			this.checkOutputLog.CheckedChanged += new System.EventHandler(this.checkOutputLog_CheckedChanged);
			// 
			// selPathButton
			// 
			resources.ApplyResources(this.selPathButton, "selPathButton");
			this.selPathButton.Name = "selPathButton";
			this.selPathButton.UseVisualStyleBackColor = true;
			this.selPathButton.Click += new System.EventHandler(this.selPathButton_Click);
			// 
			// editLogFilePath
			// 
			resources.ApplyResources(this.editLogFilePath, "editLogFilePath");
			this.editLogFilePath.Name = "editLogFilePath";
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// SettingDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "SettingDialog";
			this.Load += new System.EventHandler(this.OnLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button selPathButton;
		private System.Windows.Forms.TextBox editLogFilePath;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.CheckBox checkOutputLog;
	}
}
