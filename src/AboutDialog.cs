/*
 * Shows a fixed-size about box whose controls, texts and layout come from the designer code and
 * localized resources. The only runtime work is the Load handler, which writes the executing
 * assembly's version into the version label; the OK button closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using HttpPoster.Properties;

namespace HttpPoster
{
	public class AboutDialog : Form
	{
		private void OnLoad(object sender, EventArgs e)
		{
			// The version is read from the executing assembly, so the label shows the build number
			// of this program, formatted by Version.ToString as dot-separated parts.
			var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			this.VersionLabel.Text = "Version " + version;
		}

		public AboutDialog()
		{
			this.InitializeComponent();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is only assigned by the designer when non-visual components exist, so
				// it can be null here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		///デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDialog));
			this.okButton = new Button();
			this.label1 = new Label();
			this.pictureBox1 = new PictureBox();
			this.groupBox1 = new GroupBox();
			this.VersionLabel = new Label();
			this.label2 = new Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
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
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Image = global::HttpPoster.Properties.Resources.HttpPoster1;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.VersionLabel);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// VersionLabel
			// 
			resources.ApplyResources(this.VersionLabel, "VersionLabel");
			this.VersionLabel.Name = "VersionLabel";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// AboutDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "AboutDialog";
			this.Load += new EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Windows Form Designer generated code

		private IContainer components;
		private Button okButton;
		private Label label1;
		private PictureBox pictureBox1;
		private GroupBox groupBox1;
		private Label VersionLabel;
		private Label label2;
	}
}
