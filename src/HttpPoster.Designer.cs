namespace HttpPoster
{
	partial class HttpPoster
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HttpPoster));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.settingMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.logMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.languageMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.registMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu,
			this.settingMenu,
			this.helpMenu});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exitMenu});
			this.fileMenu.Name = "fileMenu";
			resources.ApplyResources(this.fileMenu, "fileMenu");
			// 
			// exitMenu
			// 
			this.exitMenu.Name = "exitMenu";
			resources.ApplyResources(this.exitMenu, "exitMenu");
			this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
			// 
			// settingMenu
			// 
			this.settingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.logMenu,
			this.languageMenu});
			this.settingMenu.Name = "settingMenu";
			resources.ApplyResources(this.settingMenu, "settingMenu");
			// 
			// logMenu
			// 
			this.logMenu.Name = "logMenu";
			resources.ApplyResources(this.logMenu, "logMenu");
			this.logMenu.Click += new System.EventHandler(this.logMenu_Click);
			// 
			// languageMenu
			// 
			this.languageMenu.Name = "languageMenu";
			resources.ApplyResources(this.languageMenu, "languageMenu");
			this.languageMenu.Click += new System.EventHandler(this.languageMenu_Click);
			// 
			// helpMenu
			// 
			this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.registMenu,
			this.aboutMenu});
			this.helpMenu.Name = "helpMenu";
			resources.ApplyResources(this.helpMenu, "helpMenu");
			// 
			// registMenu
			// 
			this.registMenu.Name = "registMenu";
			resources.ApplyResources(this.registMenu, "registMenu");
			this.registMenu.Click += new System.EventHandler(this.registMenu_Click);
			// 
			// aboutMenu
			// 
			this.aboutMenu.Name = "aboutMenu";
			resources.ApplyResources(this.aboutMenu, "aboutMenu");
			this.aboutMenu.Click += new System.EventHandler(this.aboutMenu_Click);
			// 
			// HttpPoster
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "HttpPoster";
			this.Load += new System.EventHandler(this.OnLoad);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem exitMenu;
		private System.Windows.Forms.ToolStripMenuItem settingMenu;
		private System.Windows.Forms.ToolStripMenuItem logMenu;
		private System.Windows.Forms.ToolStripMenuItem languageMenu;
		private System.Windows.Forms.ToolStripMenuItem helpMenu;
		private System.Windows.Forms.ToolStripMenuItem registMenu;
		private System.Windows.Forms.ToolStripMenuItem aboutMenu;
	}
}
