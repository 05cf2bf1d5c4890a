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
			this.openMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.settingMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.logMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.languageMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.registMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.label4 = new System.Windows.Forms.Label();
			this.editTitle = new System.Windows.Forms.TextBox();
			this.listRequests = new System.Windows.Forms.ListView();
			this.addReqButton = new System.Windows.Forms.Button();
			this.updateReqButton = new System.Windows.Forms.Button();
			this.deleteReqButton = new System.Windows.Forms.Button();
			this.selMethod = new System.Windows.Forms.ComboBox();
			this.selURL = new System.Windows.Forms.ComboBox();
			this.sendButton = new System.Windows.Forms.Button();
			this.groupQuery = new System.Windows.Forms.GroupBox();
			this.gridQuery = new System.Windows.Forms.DataGridView();
			this.groupVariable = new System.Windows.Forms.GroupBox();
			this.listVariables = new System.Windows.Forms.ListView();
			this.varAddButton = new System.Windows.Forms.Button();
			this.varEditButton = new System.Windows.Forms.Button();
			this.varDelButton = new System.Windows.Forms.Button();
			this.groupBody = new System.Windows.Forms.GroupBox();
			this.selContentType = new System.Windows.Forms.ComboBox();
			this.fileButton = new System.Windows.Forms.Button();
			this.editBody = new System.Windows.Forms.TextBox();
			this.checkAuth = new System.Windows.Forms.CheckBox();
			this.authButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.numRepeat = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numInterval = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.clearButton = new System.Windows.Forms.Button();
			this.editResponse = new System.Windows.Forms.TextBox();
			this.menuStrip1.SuspendLayout();
			this.groupQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridQuery)).BeginInit();
			this.groupVariable.SuspendLayout();
			this.groupBody.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRepeat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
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
			this.openMenu,
			this.saveMenu,
			this.toolStripSeparator1,
			this.exitMenu});
			this.fileMenu.Name = "fileMenu";
			resources.ApplyResources(this.fileMenu, "fileMenu");
			// 
			// openMenu
			// 
			this.openMenu.Name = "openMenu";
			resources.ApplyResources(this.openMenu, "openMenu");
			this.openMenu.Click += new System.EventHandler(this.openMenu_Click);
			// 
			// saveMenu
			// 
			this.saveMenu.Name = "saveMenu";
			resources.ApplyResources(this.saveMenu, "saveMenu");
			this.saveMenu.Click += new System.EventHandler(this.saveMenu_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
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
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// editTitle
			// 
			resources.ApplyResources(this.editTitle, "editTitle");
			this.editTitle.Name = "editTitle";
			// 
			// listRequests
			// 
			this.listRequests.FullRowSelect = true;
			this.listRequests.HideSelection = false;
			this.listRequests.MultiSelect = false;
			this.listRequests.UseCompatibleStateImageBehavior = false;
			this.listRequests.View = System.Windows.Forms.View.Details;
			resources.ApplyResources(this.listRequests, "listRequests");
			this.listRequests.Name = "listRequests";
			this.listRequests.SelectedIndexChanged += new System.EventHandler(this.listRequests_SelectedIndexChanged);
			// 
			// addReqButton
			// 
			resources.ApplyResources(this.addReqButton, "addReqButton");
			this.addReqButton.Name = "addReqButton";
			this.addReqButton.UseVisualStyleBackColor = true;
			this.addReqButton.Click += new System.EventHandler(this.addReqButton_Click);
			// 
			// updateReqButton
			// 
			resources.ApplyResources(this.updateReqButton, "updateReqButton");
			this.updateReqButton.Name = "updateReqButton";
			this.updateReqButton.UseVisualStyleBackColor = true;
			this.updateReqButton.Click += new System.EventHandler(this.updateReqButton_Click);
			// 
			// deleteReqButton
			// 
			resources.ApplyResources(this.deleteReqButton, "deleteReqButton");
			this.deleteReqButton.Name = "deleteReqButton";
			this.deleteReqButton.UseVisualStyleBackColor = true;
			this.deleteReqButton.Click += new System.EventHandler(this.deleteReqButton_Click);
			// 
			// selMethod
			// 
			this.selMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selMethod.FormattingEnabled = true;
			resources.ApplyResources(this.selMethod, "selMethod");
			this.selMethod.Name = "selMethod";
			// 
			// selURL
			// 
			this.selURL.FormattingEnabled = true;
			resources.ApplyResources(this.selURL, "selURL");
			this.selURL.Name = "selURL";
			this.selURL.SelectionChangeCommitted += new System.EventHandler(this.selURL_SelectionChangeCommitted);
			// 
			// sendButton
			// 
			resources.ApplyResources(this.sendButton, "sendButton");
			this.sendButton.Name = "sendButton";
			this.sendButton.UseVisualStyleBackColor = true;
			this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
			// 
			// groupQuery
			// 
			this.groupQuery.Controls.Add(this.gridQuery);
			resources.ApplyResources(this.groupQuery, "groupQuery");
			this.groupQuery.Name = "groupQuery";
			this.groupQuery.TabStop = false;
			// 
			// gridQuery
			// 
			this.gridQuery.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridQuery.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			resources.ApplyResources(this.gridQuery, "gridQuery");
			this.gridQuery.Name = "gridQuery";
			// 
			// groupVariable
			// 
			this.groupVariable.Controls.Add(this.listVariables);
			this.groupVariable.Controls.Add(this.varAddButton);
			this.groupVariable.Controls.Add(this.varEditButton);
			this.groupVariable.Controls.Add(this.varDelButton);
			resources.ApplyResources(this.groupVariable, "groupVariable");
			this.groupVariable.Name = "groupVariable";
			this.groupVariable.TabStop = false;
			// 
			// listVariables
			// 
			this.listVariables.FullRowSelect = true;
			this.listVariables.HideSelection = false;
			this.listVariables.MultiSelect = false;
			this.listVariables.UseCompatibleStateImageBehavior = false;
			this.listVariables.View = System.Windows.Forms.View.Details;
			resources.ApplyResources(this.listVariables, "listVariables");
			this.listVariables.Name = "listVariables";
			this.listVariables.DoubleClick += new System.EventHandler(this.varEditButton_Click);
			// 
			// varAddButton
			// 
			resources.ApplyResources(this.varAddButton, "varAddButton");
			this.varAddButton.Name = "varAddButton";
			this.varAddButton.UseVisualStyleBackColor = true;
			this.varAddButton.Click += new System.EventHandler(this.varAddButton_Click);
			// 
			// varEditButton
			// 
			resources.ApplyResources(this.varEditButton, "varEditButton");
			this.varEditButton.Name = "varEditButton";
			this.varEditButton.UseVisualStyleBackColor = true;
			this.varEditButton.Click += new System.EventHandler(this.varEditButton_Click);
			// 
			// varDelButton
			// 
			resources.ApplyResources(this.varDelButton, "varDelButton");
			this.varDelButton.Name = "varDelButton";
			this.varDelButton.UseVisualStyleBackColor = true;
			this.varDelButton.Click += new System.EventHandler(this.varDelButton_Click);
			// 
			// groupBody
			// 
			this.groupBody.Controls.Add(this.selContentType);
			this.groupBody.Controls.Add(this.fileButton);
			this.groupBody.Controls.Add(this.editBody);
			resources.ApplyResources(this.groupBody, "groupBody");
			this.groupBody.Name = "groupBody";
			this.groupBody.TabStop = false;
			// 
			// selContentType
			// 
			this.selContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selContentType.FormattingEnabled = true;
			resources.ApplyResources(this.selContentType, "selContentType");
			this.selContentType.Name = "selContentType";
			// 
			// fileButton
			// 
			resources.ApplyResources(this.fileButton, "fileButton");
			this.fileButton.Name = "fileButton";
			this.fileButton.UseVisualStyleBackColor = true;
			this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
			// 
			// editBody
			// 
			this.editBody.AcceptsReturn = true;
			this.editBody.Multiline = true;
			this.editBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			resources.ApplyResources(this.editBody, "editBody");
			this.editBody.Name = "editBody";
			// 
			// checkAuth
			// 
			resources.ApplyResources(this.checkAuth, "checkAuth");
			this.checkAuth.Name = "checkAuth";
			this.checkAuth.UseVisualStyleBackColor = true;
			// 
			// authButton
			// 
			resources.ApplyResources(this.authButton, "authButton");
			this.authButton.Name = "authButton";
			this.authButton.UseVisualStyleBackColor = true;
			this.authButton.Click += new System.EventHandler(this.authButton_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// numRepeat
			// 
			resources.ApplyResources(this.numRepeat, "numRepeat");
			this.numRepeat.Name = "numRepeat";
			this.numRepeat.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numRepeat.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// numInterval
			// 
			resources.ApplyResources(this.numInterval, "numInterval");
			this.numInterval.Name = "numInterval";
			this.numInterval.Maximum = new decimal(new int[] { 3600000, 0, 0, 0 });
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// clearButton
			// 
			resources.ApplyResources(this.clearButton, "clearButton");
			this.clearButton.Name = "clearButton";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// editResponse
			// 
			this.editResponse.Multiline = true;
			this.editResponse.ReadOnly = true;
			this.editResponse.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.editResponse.WordWrap = false;
			resources.ApplyResources(this.editResponse, "editResponse");
			this.editResponse.Name = "editResponse";
			// 
			// HttpPoster
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.editResponse);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numInterval);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numRepeat);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.authButton);
			this.Controls.Add(this.checkAuth);
			this.Controls.Add(this.groupBody);
			this.Controls.Add(this.groupVariable);
			this.Controls.Add(this.groupQuery);
			this.Controls.Add(this.sendButton);
			this.Controls.Add(this.selURL);
			this.Controls.Add(this.selMethod);
			this.Controls.Add(this.deleteReqButton);
			this.Controls.Add(this.updateReqButton);
			this.Controls.Add(this.addReqButton);
			this.Controls.Add(this.listRequests);
			this.Controls.Add(this.editTitle);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "HttpPoster";
			this.Load += new System.EventHandler(this.OnLoad);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.groupQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridQuery)).EndInit();
			this.groupVariable.ResumeLayout(false);
			this.groupBody.ResumeLayout(false);
			this.groupBody.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRepeat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem exitMenu;
		private System.Windows.Forms.ToolStripMenuItem openMenu;
		private System.Windows.Forms.ToolStripMenuItem saveMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox editTitle;
		private System.Windows.Forms.ListView listRequests;
		private System.Windows.Forms.Button addReqButton;
		private System.Windows.Forms.Button updateReqButton;
		private System.Windows.Forms.Button deleteReqButton;
		private System.Windows.Forms.ToolStripMenuItem settingMenu;
		private System.Windows.Forms.ToolStripMenuItem logMenu;
		private System.Windows.Forms.ToolStripMenuItem languageMenu;
		private System.Windows.Forms.ToolStripMenuItem helpMenu;
		private System.Windows.Forms.ToolStripMenuItem registMenu;
		private System.Windows.Forms.ToolStripMenuItem aboutMenu;
		private System.Windows.Forms.ComboBox selMethod;
		private System.Windows.Forms.ComboBox selURL;
		private System.Windows.Forms.Button sendButton;
		private System.Windows.Forms.GroupBox groupQuery;
		private System.Windows.Forms.DataGridView gridQuery;
		private System.Windows.Forms.GroupBox groupVariable;
		private System.Windows.Forms.ListView listVariables;
		private System.Windows.Forms.Button varAddButton;
		private System.Windows.Forms.Button varEditButton;
		private System.Windows.Forms.Button varDelButton;
		private System.Windows.Forms.GroupBox groupBody;
		private System.Windows.Forms.ComboBox selContentType;
		private System.Windows.Forms.Button fileButton;
		private System.Windows.Forms.TextBox editBody;
		private System.Windows.Forms.CheckBox checkAuth;
		private System.Windows.Forms.Button authButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numRepeat;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numInterval;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.TextBox editResponse;
	}
}
