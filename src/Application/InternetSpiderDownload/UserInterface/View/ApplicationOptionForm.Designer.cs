namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	partial class ApplicationOptionForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupBoxPrivacy = new System.Windows.Forms.GroupBox();
			this.pictureBoxPrivacy = new System.Windows.Forms.PictureBox();
			this.buttonClearRecentProjectHistory = new System.Windows.Forms.Button();
			this.checkBoxRecentProjectHistoryEnabled = new System.Windows.Forms.CheckBox();
			this.groupBoxAutomation = new System.Windows.Forms.GroupBox();
			this.pictureBoxAutomation = new System.Windows.Forms.PictureBox();
			this.labelMinutes = new System.Windows.Forms.Label();
			this.textBoxAutoSaveProjectMinutes = new System.Windows.Forms.TextBox();
			this.checkBoxAutoSaveProject = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoShutdownOnCompletion = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoExitOnCompletion = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoRunOpenedProject = new System.Windows.Forms.CheckBox();
			this.tabPageFavorites = new System.Windows.Forms.TabPage();
			this.groupBoxFavoriteFileTypes = new System.Windows.Forms.GroupBox();
			this.pictureBoxFavoriteFileTypes = new System.Windows.Forms.PictureBox();
			this.buttonFavoriteFileTypeDefaults = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeRemove = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeEdit = new System.Windows.Forms.Button();
			this.buttonFavoriteFileTypeAdd = new System.Windows.Forms.Button();
			this.listViewFavoriteFileTypeAndSize = new System.Windows.Forms.ListView();
			this.columnHeaderCategory = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderExtension = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMinSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMaxSize = new System.Windows.Forms.ColumnHeader();
			this.labelFavoriteFileTypeHint = new System.Windows.Forms.Label();
			this.groupBoxFavoriteURLs = new System.Windows.Forms.GroupBox();
			this.pictureBoxFavoirteURLs = new System.Windows.Forms.PictureBox();
			this.textBoxFavoriteURLs = new System.Windows.Forms.TextBox();
			this.labelFavoriteURLHint = new System.Windows.Forms.Label();
			this.tabPageProxy = new System.Windows.Forms.TabPage();
			this.groupBoxProxyServer = new System.Windows.Forms.GroupBox();
			this.pictureBoxProxyServer = new System.Windows.Forms.PictureBox();
			this.textBoxProxyServerPassword = new System.Windows.Forms.TextBox();
			this.textBoxProxyServerUserName = new System.Windows.Forms.TextBox();
			this.labelProxyServerPassword = new System.Windows.Forms.Label();
			this.labelProxyServerUserName = new System.Windows.Forms.Label();
			this.labelProxyServerAuthentication = new System.Windows.Forms.Label();
			this.textBoxProxyServerPort = new System.Windows.Forms.TextBox();
			this.labelProxyServerColon = new System.Windows.Forms.Label();
			this.textBoxProxyServerAddress = new System.Windows.Forms.TextBox();
			this.labelProxyServerPort = new System.Windows.Forms.Label();
			this.labelProxyServerAddress = new System.Windows.Forms.Label();
			this.checkBoxProxyServerEnabled = new System.Windows.Forms.CheckBox();
			this.tabPageMemory = new System.Windows.Forms.TabPage();
			this.groupBoxFreeMemoryLimit = new System.Windows.Forms.GroupBox();
			this.pictureBoxFreeDiskSpace = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxFreeMemoryLimit = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPageConfiguration = new System.Windows.Forms.TabPage();
			this.pictureBoxProjConfig = new System.Windows.Forms.PictureBox();
			this.labelProjectConfigurationHint = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxPrivacy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrivacy)).BeginInit();
			this.groupBoxAutomation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAutomation)).BeginInit();
			this.tabPageFavorites.SuspendLayout();
			this.groupBoxFavoriteFileTypes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFavoriteFileTypes)).BeginInit();
			this.groupBoxFavoriteURLs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFavoirteURLs)).BeginInit();
			this.tabPageProxy.SuspendLayout();
			this.groupBoxProxyServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProxyServer)).BeginInit();
			this.tabPageMemory.SuspendLayout();
			this.groupBoxFreeMemoryLimit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFreeDiskSpace)).BeginInit();
			this.tabPageConfiguration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProjConfig)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageGeneral);
			this.tabControl.Controls.Add(this.tabPageFavorites);
			this.tabControl.Controls.Add(this.tabPageProxy);
			this.tabControl.Controls.Add(this.tabPageMemory);
			this.tabControl.Controls.Add(this.tabPageConfiguration);
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(568, 500);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupBoxPrivacy);
			this.tabPageGeneral.Controls.Add(this.groupBoxAutomation);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(560, 474);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			// 
			// groupBoxPrivacy
			// 
			this.groupBoxPrivacy.Controls.Add(this.pictureBoxPrivacy);
			this.groupBoxPrivacy.Controls.Add(this.buttonClearRecentProjectHistory);
			this.groupBoxPrivacy.Controls.Add(this.checkBoxRecentProjectHistoryEnabled);
			this.groupBoxPrivacy.Location = new System.Drawing.Point(8, 168);
			this.groupBoxPrivacy.Name = "groupBoxPrivacy";
			this.groupBoxPrivacy.Size = new System.Drawing.Size(544, 88);
			this.groupBoxPrivacy.TabIndex = 1;
			this.groupBoxPrivacy.TabStop = false;
			this.groupBoxPrivacy.Text = "Privacy";
			// 
			// pictureBoxPrivacy
			// 
			this.pictureBoxPrivacy.Location = new System.Drawing.Point(12, 20);
			this.pictureBoxPrivacy.Name = "pictureBoxPrivacy";
			this.pictureBoxPrivacy.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxPrivacy.TabIndex = 2;
			this.pictureBoxPrivacy.TabStop = false;
			// 
			// buttonClearRecentProjectHistory
			// 
			this.buttonClearRecentProjectHistory.Location = new System.Drawing.Point(56, 50);
			this.buttonClearRecentProjectHistory.Name = "buttonClearRecentProjectHistory";
			this.buttonClearRecentProjectHistory.Size = new System.Drawing.Size(168, 23);
			this.buttonClearRecentProjectHistory.TabIndex = 1;
			this.buttonClearRecentProjectHistory.Text = "Clear recent project history";
			this.buttonClearRecentProjectHistory.Click += new System.EventHandler(this.buttonClearRecentProjectHistory_Click);
			// 
			// checkBoxRecentProjectHistoryEnabled
			// 
			this.checkBoxRecentProjectHistoryEnabled.Location = new System.Drawing.Point(56, 20);
			this.checkBoxRecentProjectHistoryEnabled.Name = "checkBoxRecentProjectHistoryEnabled";
			this.checkBoxRecentProjectHistoryEnabled.Size = new System.Drawing.Size(472, 20);
			this.checkBoxRecentProjectHistoryEnabled.TabIndex = 0;
			this.checkBoxRecentProjectHistoryEnabled.Text = "Keep a history of recently opened projects";
			// 
			// groupBoxAutomation
			// 
			this.groupBoxAutomation.Controls.Add(this.pictureBoxAutomation);
			this.groupBoxAutomation.Controls.Add(this.labelMinutes);
			this.groupBoxAutomation.Controls.Add(this.textBoxAutoSaveProjectMinutes);
			this.groupBoxAutomation.Controls.Add(this.checkBoxAutoSaveProject);
			this.groupBoxAutomation.Controls.Add(this.checkBoxAutoShutdownOnCompletion);
			this.groupBoxAutomation.Controls.Add(this.checkBoxAutoExitOnCompletion);
			this.groupBoxAutomation.Controls.Add(this.checkBoxAutoRunOpenedProject);
			this.groupBoxAutomation.Location = new System.Drawing.Point(8, 8);
			this.groupBoxAutomation.Name = "groupBoxAutomation";
			this.groupBoxAutomation.Size = new System.Drawing.Size(544, 152);
			this.groupBoxAutomation.TabIndex = 0;
			this.groupBoxAutomation.TabStop = false;
			this.groupBoxAutomation.Text = "Automation";
			// 
			// pictureBoxAutomation
			// 
			this.pictureBoxAutomation.Location = new System.Drawing.Point(12, 20);
			this.pictureBoxAutomation.Name = "pictureBoxAutomation";
			this.pictureBoxAutomation.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxAutomation.TabIndex = 6;
			this.pictureBoxAutomation.TabStop = false;
			// 
			// labelMinutes
			// 
			this.labelMinutes.Location = new System.Drawing.Point(336, 121);
			this.labelMinutes.Name = "labelMinutes";
			this.labelMinutes.Size = new System.Drawing.Size(64, 16);
			this.labelMinutes.TabIndex = 5;
			this.labelMinutes.Text = "minutes";
			// 
			// textBoxAutoSaveProjectMinutes
			// 
			this.textBoxAutoSaveProjectMinutes.Location = new System.Drawing.Point(280, 118);
			this.textBoxAutoSaveProjectMinutes.Name = "textBoxAutoSaveProjectMinutes";
			this.textBoxAutoSaveProjectMinutes.Size = new System.Drawing.Size(48, 20);
			this.textBoxAutoSaveProjectMinutes.TabIndex = 4;
			this.textBoxAutoSaveProjectMinutes.Text = "";
			// 
			// checkBoxAutoSaveProject
			// 
			this.checkBoxAutoSaveProject.Location = new System.Drawing.Point(56, 118);
			this.checkBoxAutoSaveProject.Name = "checkBoxAutoSaveProject";
			this.checkBoxAutoSaveProject.Size = new System.Drawing.Size(216, 20);
			this.checkBoxAutoSaveProject.TabIndex = 3;
			this.checkBoxAutoSaveProject.Text = "Automatically save the project every";
			this.checkBoxAutoSaveProject.CheckedChanged += new System.EventHandler(this.checkBoxAutoSaveProject_CheckedChanged);
			// 
			// checkBoxAutoShutdownOnCompletion
			// 
			this.checkBoxAutoShutdownOnCompletion.Location = new System.Drawing.Point(56, 86);
			this.checkBoxAutoShutdownOnCompletion.Name = "checkBoxAutoShutdownOnCompletion";
			this.checkBoxAutoShutdownOnCompletion.Size = new System.Drawing.Size(472, 20);
			this.checkBoxAutoShutdownOnCompletion.TabIndex = 2;
			this.checkBoxAutoShutdownOnCompletion.Text = "Shut down the computer when the project is completed";
			// 
			// checkBoxAutoExitOnCompletion
			// 
			this.checkBoxAutoExitOnCompletion.Location = new System.Drawing.Point(56, 54);
			this.checkBoxAutoExitOnCompletion.Name = "checkBoxAutoExitOnCompletion";
			this.checkBoxAutoExitOnCompletion.Size = new System.Drawing.Size(472, 20);
			this.checkBoxAutoExitOnCompletion.TabIndex = 1;
			this.checkBoxAutoExitOnCompletion.Text = "Exit the program when the project is completed";
			// 
			// checkBoxAutoRunOpenedProject
			// 
			this.checkBoxAutoRunOpenedProject.Location = new System.Drawing.Point(56, 22);
			this.checkBoxAutoRunOpenedProject.Name = "checkBoxAutoRunOpenedProject";
			this.checkBoxAutoRunOpenedProject.Size = new System.Drawing.Size(472, 20);
			this.checkBoxAutoRunOpenedProject.TabIndex = 0;
			this.checkBoxAutoRunOpenedProject.Text = "Automatically run a project after opening it";
			// 
			// tabPageFavorites
			// 
			this.tabPageFavorites.Controls.Add(this.groupBoxFavoriteFileTypes);
			this.tabPageFavorites.Controls.Add(this.groupBoxFavoriteURLs);
			this.tabPageFavorites.Location = new System.Drawing.Point(4, 22);
			this.tabPageFavorites.Name = "tabPageFavorites";
			this.tabPageFavorites.Size = new System.Drawing.Size(560, 474);
			this.tabPageFavorites.TabIndex = 1;
			this.tabPageFavorites.Text = "Favorites";
			// 
			// groupBoxFavoriteFileTypes
			// 
			this.groupBoxFavoriteFileTypes.Controls.Add(this.pictureBoxFavoriteFileTypes);
			this.groupBoxFavoriteFileTypes.Controls.Add(this.buttonFavoriteFileTypeDefaults);
			this.groupBoxFavoriteFileTypes.Controls.Add(this.buttonFavoriteFileTypeRemove);
			this.groupBoxFavoriteFileTypes.Controls.Add(this.buttonFavoriteFileTypeEdit);
			this.groupBoxFavoriteFileTypes.Controls.Add(this.buttonFavoriteFileTypeAdd);
			this.groupBoxFavoriteFileTypes.Controls.Add(this.listViewFavoriteFileTypeAndSize);
			this.groupBoxFavoriteFileTypes.Controls.Add(this.labelFavoriteFileTypeHint);
			this.groupBoxFavoriteFileTypes.Location = new System.Drawing.Point(8, 200);
			this.groupBoxFavoriteFileTypes.Name = "groupBoxFavoriteFileTypes";
			this.groupBoxFavoriteFileTypes.Size = new System.Drawing.Size(544, 264);
			this.groupBoxFavoriteFileTypes.TabIndex = 1;
			this.groupBoxFavoriteFileTypes.TabStop = false;
			this.groupBoxFavoriteFileTypes.Text = "Favorite file types";
			// 
			// pictureBoxFavoriteFileTypes
			// 
			this.pictureBoxFavoriteFileTypes.Location = new System.Drawing.Point(12, 20);
			this.pictureBoxFavoriteFileTypes.Name = "pictureBoxFavoriteFileTypes";
			this.pictureBoxFavoriteFileTypes.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxFavoriteFileTypes.TabIndex = 6;
			this.pictureBoxFavoriteFileTypes.TabStop = false;
			// 
			// buttonFavoriteFileTypeDefaults
			// 
			this.buttonFavoriteFileTypeDefaults.Location = new System.Drawing.Point(452, 150);
			this.buttonFavoriteFileTypeDefaults.Name = "buttonFavoriteFileTypeDefaults";
			this.buttonFavoriteFileTypeDefaults.Size = new System.Drawing.Size(80, 23);
			this.buttonFavoriteFileTypeDefaults.TabIndex = 5;
			this.buttonFavoriteFileTypeDefaults.Text = "Defaults";
			this.buttonFavoriteFileTypeDefaults.Click += new System.EventHandler(this.buttonFavoriteFileTypeDefaults_Click);
			// 
			// buttonFavoriteFileTypeRemove
			// 
			this.buttonFavoriteFileTypeRemove.Location = new System.Drawing.Point(452, 116);
			this.buttonFavoriteFileTypeRemove.Name = "buttonFavoriteFileTypeRemove";
			this.buttonFavoriteFileTypeRemove.Size = new System.Drawing.Size(80, 23);
			this.buttonFavoriteFileTypeRemove.TabIndex = 4;
			this.buttonFavoriteFileTypeRemove.Text = "Remove";
			this.buttonFavoriteFileTypeRemove.Click += new System.EventHandler(this.buttonFavoriteFileTypeRemove_Click);
			// 
			// buttonFavoriteFileTypeEdit
			// 
			this.buttonFavoriteFileTypeEdit.Location = new System.Drawing.Point(452, 85);
			this.buttonFavoriteFileTypeEdit.Name = "buttonFavoriteFileTypeEdit";
			this.buttonFavoriteFileTypeEdit.Size = new System.Drawing.Size(80, 23);
			this.buttonFavoriteFileTypeEdit.TabIndex = 3;
			this.buttonFavoriteFileTypeEdit.Text = "Edit...";
			this.buttonFavoriteFileTypeEdit.Click += new System.EventHandler(this.buttonFavoriteFileTypeEdit_Click);
			// 
			// buttonFavoriteFileTypeAdd
			// 
			this.buttonFavoriteFileTypeAdd.Location = new System.Drawing.Point(452, 54);
			this.buttonFavoriteFileTypeAdd.Name = "buttonFavoriteFileTypeAdd";
			this.buttonFavoriteFileTypeAdd.Size = new System.Drawing.Size(80, 23);
			this.buttonFavoriteFileTypeAdd.TabIndex = 2;
			this.buttonFavoriteFileTypeAdd.Text = "Add...";
			this.buttonFavoriteFileTypeAdd.Click += new System.EventHandler(this.buttonFavoriteFileTypeAdd_Click);
			// 
			// listViewFavoriteFileTypeAndSize
			// 
			this.listViewFavoriteFileTypeAndSize.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																											  this.columnHeaderCategory,
																											  this.columnHeaderExtension,
																											  this.columnHeaderMinSize,
																											  this.columnHeaderMaxSize});
			this.listViewFavoriteFileTypeAndSize.FullRowSelect = true;
			this.listViewFavoriteFileTypeAndSize.HideSelection = false;
			this.listViewFavoriteFileTypeAndSize.Location = new System.Drawing.Point(56, 54);
			this.listViewFavoriteFileTypeAndSize.Name = "listViewFavoriteFileTypeAndSize";
			this.listViewFavoriteFileTypeAndSize.Size = new System.Drawing.Size(384, 196);
			this.listViewFavoriteFileTypeAndSize.TabIndex = 1;
			this.listViewFavoriteFileTypeAndSize.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderCategory
			// 
			this.columnHeaderCategory.Text = "Category";
			this.columnHeaderCategory.Width = 90;
			// 
			// columnHeaderExtension
			// 
			this.columnHeaderExtension.Text = "Extension";
			this.columnHeaderExtension.Width = 140;
			// 
			// columnHeaderMinSize
			// 
			this.columnHeaderMinSize.Text = "Min size";
			this.columnHeaderMinSize.Width = 70;
			// 
			// columnHeaderMaxSize
			// 
			this.columnHeaderMaxSize.Text = "Max size";
			this.columnHeaderMaxSize.Width = 70;
			// 
			// labelFavoriteFileTypeHint
			// 
			this.labelFavoriteFileTypeHint.Location = new System.Drawing.Point(56, 20);
			this.labelFavoriteFileTypeHint.Name = "labelFavoriteFileTypeHint";
			this.labelFavoriteFileTypeHint.Size = new System.Drawing.Size(476, 30);
			this.labelFavoriteFileTypeHint.TabIndex = 0;
			this.labelFavoriteFileTypeHint.Text = "The file types and size ranges you download most often. They can be picked as dow" +
				"nload filters when you create a new project.";
			// 
			// groupBoxFavoriteURLs
			// 
			this.groupBoxFavoriteURLs.Controls.Add(this.pictureBoxFavoirteURLs);
			this.groupBoxFavoriteURLs.Controls.Add(this.textBoxFavoriteURLs);
			this.groupBoxFavoriteURLs.Controls.Add(this.labelFavoriteURLHint);
			this.groupBoxFavoriteURLs.Location = new System.Drawing.Point(8, 8);
			this.groupBoxFavoriteURLs.Name = "groupBoxFavoriteURLs";
			this.groupBoxFavoriteURLs.Size = new System.Drawing.Size(544, 184);
			this.groupBoxFavoriteURLs.TabIndex = 0;
			this.groupBoxFavoriteURLs.TabStop = false;
			this.groupBoxFavoriteURLs.Text = "Favorite URLs";
			// 
			// pictureBoxFavoirteURLs
			// 
			this.pictureBoxFavoirteURLs.Location = new System.Drawing.Point(12, 20);
			this.pictureBoxFavoirteURLs.Name = "pictureBoxFavoirteURLs";
			this.pictureBoxFavoirteURLs.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxFavoirteURLs.TabIndex = 2;
			this.pictureBoxFavoirteURLs.TabStop = false;
			// 
			// textBoxFavoriteURLs
			// 
			this.textBoxFavoriteURLs.AcceptsReturn = true;
			this.textBoxFavoriteURLs.Location = new System.Drawing.Point(56, 54);
			this.textBoxFavoriteURLs.Multiline = true;
			this.textBoxFavoriteURLs.Name = "textBoxFavoriteURLs";
			this.textBoxFavoriteURLs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxFavoriteURLs.Size = new System.Drawing.Size(476, 116);
			this.textBoxFavoriteURLs.TabIndex = 1;
			this.textBoxFavoriteURLs.Text = "";
			this.textBoxFavoriteURLs.WordWrap = false;
			// 
			// labelFavoriteURLHint
			// 
			this.labelFavoriteURLHint.Location = new System.Drawing.Point(56, 20);
			this.labelFavoriteURLHint.Name = "labelFavoriteURLHint";
			this.labelFavoriteURLHint.Size = new System.Drawing.Size(476, 30);
			this.labelFavoriteURLHint.TabIndex = 0;
			this.labelFavoriteURLHint.Text = "Enter your favorite starting addresses, one URL per line. They can be picked as t" +
				"he starting address when you create a new project.";
			// 
			// tabPageProxy
			// 
			this.tabPageProxy.Controls.Add(this.groupBoxProxyServer);
			this.tabPageProxy.Location = new System.Drawing.Point(4, 22);
			this.tabPageProxy.Name = "tabPageProxy";
			this.tabPageProxy.Size = new System.Drawing.Size(560, 474);
			this.tabPageProxy.TabIndex = 2;
			this.tabPageProxy.Text = "Proxy";
			// 
			// groupBoxProxyServer
			// 
			this.groupBoxProxyServer.Controls.Add(this.pictureBoxProxyServer);
			this.groupBoxProxyServer.Controls.Add(this.textBoxProxyServerPassword);
			this.groupBoxProxyServer.Controls.Add(this.textBoxProxyServerUserName);
			this.groupBoxProxyServer.Controls.Add(this.labelProxyServerPassword);
			this.groupBoxProxyServer.Controls.Add(this.labelProxyServerUserName);
			this.groupBoxProxyServer.Controls.Add(this.labelProxyServerAuthentication);
			this.groupBoxProxyServer.Controls.Add(this.textBoxProxyServerPort);
			this.groupBoxProxyServer.Controls.Add(this.labelProxyServerColon);
			this.groupBoxProxyServer.Controls.Add(this.textBoxProxyServerAddress);
			this.groupBoxProxyServer.Controls.Add(this.labelProxyServerPort);
			this.groupBoxProxyServer.Controls.Add(this.labelProxyServerAddress);
			this.groupBoxProxyServer.Controls.Add(this.checkBoxProxyServerEnabled);
			this.groupBoxProxyServer.Location = new System.Drawing.Point(8, 8);
			this.groupBoxProxyServer.Name = "groupBoxProxyServer";
			this.groupBoxProxyServer.Size = new System.Drawing.Size(544, 192);
			this.groupBoxProxyServer.TabIndex = 0;
			this.groupBoxProxyServer.TabStop = false;
			this.groupBoxProxyServer.Text = "Proxy server";
			// 
			// pictureBoxProxyServer
			// 
			this.pictureBoxProxyServer.Location = new System.Drawing.Point(12, 20);
			this.pictureBoxProxyServer.Name = "pictureBoxProxyServer";
			this.pictureBoxProxyServer.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxProxyServer.TabIndex = 11;
			this.pictureBoxProxyServer.TabStop = false;
			// 
			// textBoxProxyServerPassword
			// 
			this.textBoxProxyServerPassword.Location = new System.Drawing.Point(152, 156);
			this.textBoxProxyServerPassword.Name = "textBoxProxyServerPassword";
			this.textBoxProxyServerPassword.PasswordChar = '*';
			this.textBoxProxyServerPassword.Size = new System.Drawing.Size(200, 20);
			this.textBoxProxyServerPassword.TabIndex = 10;
			this.textBoxProxyServerPassword.Text = "";
			// 
			// textBoxProxyServerUserName
			// 
			this.textBoxProxyServerUserName.Location = new System.Drawing.Point(152, 128);
			this.textBoxProxyServerUserName.Name = "textBoxProxyServerUserName";
			this.textBoxProxyServerUserName.Size = new System.Drawing.Size(200, 20);
			this.textBoxProxyServerUserName.TabIndex = 8;
			this.textBoxProxyServerUserName.Text = "";
			// 
			// labelProxyServerPassword
			// 
			this.labelProxyServerPassword.Location = new System.Drawing.Point(72, 159);
			this.labelProxyServerPassword.Name = "labelProxyServerPassword";
			this.labelProxyServerPassword.Size = new System.Drawing.Size(72, 16);
			this.labelProxyServerPassword.TabIndex = 9;
			this.labelProxyServerPassword.Text = "Password";
			// 
			// labelProxyServerUserName
			// 
			this.labelProxyServerUserName.Location = new System.Drawing.Point(72, 131);
			this.labelProxyServerUserName.Name = "labelProxyServerUserName";
			this.labelProxyServerUserName.Size = new System.Drawing.Size(72, 16);
			this.labelProxyServerUserName.TabIndex = 7;
			this.labelProxyServerUserName.Text = "User name";
			// 
			// labelProxyServerAuthentication
			// 
			this.labelProxyServerAuthentication.Location = new System.Drawing.Point(56, 104);
			this.labelProxyServerAuthentication.Name = "labelProxyServerAuthentication";
			this.labelProxyServerAuthentication.Size = new System.Drawing.Size(472, 16);
			this.labelProxyServerAuthentication.TabIndex = 6;
			this.labelProxyServerAuthentication.Text = "Authentication (leave the user name empty if the proxy server needs none)";
			// 
			// textBoxProxyServerPort
			// 
			this.textBoxProxyServerPort.Location = new System.Drawing.Point(448, 72);
			this.textBoxProxyServerPort.Name = "textBoxProxyServerPort";
			this.textBoxProxyServerPort.Size = new System.Drawing.Size(80, 20);
			this.textBoxProxyServerPort.TabIndex = 5;
			this.textBoxProxyServerPort.Text = "";
			// 
			// labelProxyServerColon
			// 
			this.labelProxyServerColon.Location = new System.Drawing.Point(436, 75);
			this.labelProxyServerColon.Name = "labelProxyServerColon";
			this.labelProxyServerColon.Size = new System.Drawing.Size(8, 16);
			this.labelProxyServerColon.TabIndex = 4;
			this.labelProxyServerColon.Text = ":";
			// 
			// textBoxProxyServerAddress
			// 
			this.textBoxProxyServerAddress.Location = new System.Drawing.Point(56, 72);
			this.textBoxProxyServerAddress.Name = "textBoxProxyServerAddress";
			this.textBoxProxyServerAddress.Size = new System.Drawing.Size(376, 20);
			this.textBoxProxyServerAddress.TabIndex = 3;
			this.textBoxProxyServerAddress.Text = "";
			// 
			// labelProxyServerPort
			// 
			this.labelProxyServerPort.Location = new System.Drawing.Point(448, 54);
			this.labelProxyServerPort.Name = "labelProxyServerPort";
			this.labelProxyServerPort.Size = new System.Drawing.Size(80, 16);
			this.labelProxyServerPort.TabIndex = 2;
			this.labelProxyServerPort.Text = "Port";
			// 
			// labelProxyServerAddress
			// 
			this.labelProxyServerAddress.Location = new System.Drawing.Point(56, 54);
			this.labelProxyServerAddress.Name = "labelProxyServerAddress";
			this.labelProxyServerAddress.Size = new System.Drawing.Size(376, 16);
			this.labelProxyServerAddress.TabIndex = 1;
			this.labelProxyServerAddress.Text = "Address";
			// 
			// checkBoxProxyServerEnabled
			// 
			this.checkBoxProxyServerEnabled.Location = new System.Drawing.Point(56, 22);
			this.checkBoxProxyServerEnabled.Name = "checkBoxProxyServerEnabled";
			this.checkBoxProxyServerEnabled.Size = new System.Drawing.Size(472, 20);
			this.checkBoxProxyServerEnabled.TabIndex = 0;
			this.checkBoxProxyServerEnabled.Text = "Connect through a proxy server";
			this.checkBoxProxyServerEnabled.CheckedChanged += new System.EventHandler(this.checkBoxProxyServerEnabled_CheckedChanged);
			// 
			// tabPageMemory
			// 
			this.tabPageMemory.Controls.Add(this.groupBoxFreeMemoryLimit);
			this.tabPageMemory.Location = new System.Drawing.Point(4, 22);
			this.tabPageMemory.Name = "tabPageMemory";
			this.tabPageMemory.Size = new System.Drawing.Size(560, 474);
			this.tabPageMemory.TabIndex = 3;
			this.tabPageMemory.Text = "Memory";
			// 
			// groupBoxFreeMemoryLimit
			// 
			this.groupBoxFreeMemoryLimit.Controls.Add(this.pictureBoxFreeDiskSpace);
			this.groupBoxFreeMemoryLimit.Controls.Add(this.label2);
			this.groupBoxFreeMemoryLimit.Controls.Add(this.textBoxFreeMemoryLimit);
			this.groupBoxFreeMemoryLimit.Controls.Add(this.label1);
			this.groupBoxFreeMemoryLimit.Location = new System.Drawing.Point(8, 8);
			this.groupBoxFreeMemoryLimit.Name = "groupBoxFreeMemoryLimit";
			this.groupBoxFreeMemoryLimit.Size = new System.Drawing.Size(544, 88);
			this.groupBoxFreeMemoryLimit.TabIndex = 0;
			this.groupBoxFreeMemoryLimit.TabStop = false;
			this.groupBoxFreeMemoryLimit.Text = "Free disk space limit";
			// 
			// pictureBoxFreeDiskSpace
			// 
			this.pictureBoxFreeDiskSpace.Location = new System.Drawing.Point(12, 20);
			this.pictureBoxFreeDiskSpace.Name = "pictureBoxFreeDiskSpace";
			this.pictureBoxFreeDiskSpace.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxFreeDiskSpace.TabIndex = 3;
			this.pictureBoxFreeDiskSpace.TabStop = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(144, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "MB";
			// 
			// textBoxFreeMemoryLimit
			// 
			this.textBoxFreeMemoryLimit.Location = new System.Drawing.Point(56, 54);
			this.textBoxFreeMemoryLimit.Name = "textBoxFreeMemoryLimit";
			this.textBoxFreeMemoryLimit.Size = new System.Drawing.Size(80, 20);
			this.textBoxFreeMemoryLimit.TabIndex = 1;
			this.textBoxFreeMemoryLimit.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(56, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(476, 30);
			this.label1.TabIndex = 0;
			this.label1.Text = "Pause the running project when the free disk space falls below:";
			// 
			// tabPageConfiguration
			// 
			this.tabPageConfiguration.Controls.Add(this.pictureBoxProjConfig);
			this.tabPageConfiguration.Controls.Add(this.labelProjectConfigurationHint);
			this.tabPageConfiguration.Location = new System.Drawing.Point(4, 22);
			this.tabPageConfiguration.Name = "tabPageConfiguration";
			this.tabPageConfiguration.Size = new System.Drawing.Size(560, 474);
			this.tabPageConfiguration.TabIndex = 4;
			this.tabPageConfiguration.Text = "Configuration";
			// 
			// pictureBoxProjConfig
			// 
			this.pictureBoxProjConfig.Location = new System.Drawing.Point(10, 8);
			this.pictureBoxProjConfig.Name = "pictureBoxProjConfig";
			this.pictureBoxProjConfig.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxProjConfig.TabIndex = 1;
			this.pictureBoxProjConfig.TabStop = false;
			// 
			// labelProjectConfigurationHint
			// 
			this.labelProjectConfigurationHint.Location = new System.Drawing.Point(52, 8);
			this.labelProjectConfigurationHint.Name = "labelProjectConfigurationHint";
			this.labelProjectConfigurationHint.Size = new System.Drawing.Size(496, 32);
			this.labelProjectConfigurationHint.TabIndex = 0;
			this.labelProjectConfigurationHint.Text = "The default configuration used for new projects. Changes here do not affect proje" +
				"cts that already exist.";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(412, 516);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(501, 516);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// ApplicationOptionForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(584, 547);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ApplicationOptionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxPrivacy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrivacy)).EndInit();
			this.groupBoxAutomation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxAutomation)).EndInit();
			this.tabPageFavorites.ResumeLayout(false);
			this.groupBoxFavoriteFileTypes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFavoriteFileTypes)).EndInit();
			this.groupBoxFavoriteURLs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFavoirteURLs)).EndInit();
			this.tabPageProxy.ResumeLayout(false);
			this.groupBoxProxyServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProxyServer)).EndInit();
			this.tabPageMemory.ResumeLayout(false);
			this.groupBoxFreeMemoryLimit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFreeDiskSpace)).EndInit();
			this.tabPageConfiguration.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProjConfig)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
