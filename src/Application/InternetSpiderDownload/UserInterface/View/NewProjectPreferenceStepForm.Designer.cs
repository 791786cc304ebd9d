namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View {

  partial class NewProjectPreferenceStepForm {

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent(){
      this.tabControlPreferences = new System.Windows.Forms.TabControl();
      this.tabPageSave = new System.Windows.Forms.TabPage();
      this.groupBoxSaveDirectory = new System.Windows.Forms.GroupBox();
      this.pictureBoxSaveDir = new System.Windows.Forms.PictureBox();
      this.textBoxSaveDirectory = new System.Windows.Forms.TextBox();
      this.buttonSaveDirectoryBrowse = new System.Windows.Forms.Button();
      this.groupBoxTmpDirectory = new System.Windows.Forms.GroupBox();
      this.pictureBoxTmpDir = new System.Windows.Forms.PictureBox();
      this.radioButtonTmpDirAsSaveDir = new System.Windows.Forms.RadioButton();
      this.radioButtonTmpDirSelfSpecify = new System.Windows.Forms.RadioButton();
      this.textBoxTemporaryDirectory = new System.Windows.Forms.TextBox();
      this.buttonTemporaryDirectoryBrowse = new System.Windows.Forms.Button();
      this.groupBoxSaveMethod = new System.Windows.Forms.GroupBox();
      this.pictureBoxSaveMethod = new System.Windows.Forms.PictureBox();
      this.radioButtonSaveMethodAllInOne = new System.Windows.Forms.RadioButton();
      this.radioButtonSaveMethodByURLs = new System.Windows.Forms.RadioButton();
      this.radioButtonSaveMethodByExtensions = new System.Windows.Forms.RadioButton();
      this.radioButtonPreserveDirectoryStructure = new System.Windows.Forms.RadioButton();
      this.groupBoxFileNamePollutionControl = new System.Windows.Forms.GroupBox();
      this.pictureBoxSaveFileNamePolluction = new System.Windows.Forms.PictureBox();
      this.radioButtonFNPCKeepAll = new System.Windows.Forms.RadioButton();
      this.radioButtonFNPCKeepOld = new System.Windows.Forms.RadioButton();
      this.radioButtonFNPCKeepNew = new System.Windows.Forms.RadioButton();
      this.tabPageParser = new System.Windows.Forms.TabPage();
      this.groupBoxThreadPriority = new System.Windows.Forms.GroupBox();
      this.pictureBoxParserPriority = new System.Windows.Forms.PictureBox();
      this.labelPagePriorityMsg = new System.Windows.Forms.Label();
      this.comboBoxParserPriority = new System.Windows.Forms.ComboBox();
      this.groupBoxParserConnection = new System.Windows.Forms.GroupBox();
      this.pictureBoxParserConnectionSettings = new System.Windows.Forms.PictureBox();
      this.labelParserConnectionSettings = new System.Windows.Forms.Label();
      this.labelParserTimeout = new System.Windows.Forms.Label();
      this.textBoxParserTimeout = new System.Windows.Forms.TextBox();
      this.labelParserRetries = new System.Windows.Forms.Label();
      this.textBoxParserRetries = new System.Windows.Forms.TextBox();
      this.labelParserPause = new System.Windows.Forms.Label();
      this.textBoxParserPause = new System.Windows.Forms.TextBox();
      this.groupBoxParserReferences = new System.Windows.Forms.GroupBox();
      this.pictureBoxParserReferences = new System.Windows.Forms.PictureBox();
      this.labelPageTagCollectInfo = new System.Windows.Forms.Label();
      this.buttonParserLinkTagCollection = new System.Windows.Forms.Button();
      this.labelParserFileExtRef = new System.Windows.Forms.Label();
      this.textBoxParserFileExtRef = new System.Windows.Forms.TextBox();
      this.buttonParserFileExtCollectionDefault = new System.Windows.Forms.Button();
      this.groupBoxParserExploration = new System.Windows.Forms.GroupBox();
      this.pictureBoxParserExploration = new System.Windows.Forms.PictureBox();
      this.checkBoxParserProcessScriptAndEventCodes = new System.Windows.Forms.CheckBox();
      this.tabPageDownloader = new System.Windows.Forms.TabPage();
      this.groupBoxDownloaderPriority = new System.Windows.Forms.GroupBox();
      this.pictureBoxDownloaderPriority = new System.Windows.Forms.PictureBox();
      this.labelDownloadPriorities = new System.Windows.Forms.Label();
      this.comboBoxDownloaderPriority = new System.Windows.Forms.ComboBox();
      this.groupBoxConnection = new System.Windows.Forms.GroupBox();
      this.pictureBoxDownloaderConnection = new System.Windows.Forms.PictureBox();
      this.labelConnectionMsg = new System.Windows.Forms.Label();
      this.labelDownloadConnections = new System.Windows.Forms.Label();
      this.trackBarDownloadConnections = new System.Windows.Forms.TrackBar();
      this.labelDownloadConnectionNumber = new System.Windows.Forms.Label();
      this.groupBoxDownloaderConnectionSettings = new System.Windows.Forms.GroupBox();
      this.pictureBoxDownloaderConnectionSettings = new System.Windows.Forms.PictureBox();
      this.labelDownloaderConnectionSettings = new System.Windows.Forms.Label();
      this.labelDownloaderTimeout = new System.Windows.Forms.Label();
      this.textBoxDownloaderTimeout = new System.Windows.Forms.TextBox();
      this.labelDownloaderRetries = new System.Windows.Forms.Label();
      this.textBoxDownloaderRetries = new System.Windows.Forms.TextBox();
      this.labelDownloaderPause = new System.Windows.Forms.Label();
      this.textBoxDownloaderPause = new System.Windows.Forms.TextBox();
      this.tabPagePrivacy = new System.Windows.Forms.TabPage();
      this.groupBoxPasswordProtection = new System.Windows.Forms.GroupBox();
      this.pictureBoxPrivacy = new System.Windows.Forms.PictureBox();
      this.labelPasswordProtectionInfo = new System.Windows.Forms.Label();
      this.labelPassword = new System.Windows.Forms.Label();
      this.textBoxPassword = new System.Windows.Forms.TextBox();
      this.labelConfirm = new System.Windows.Forms.Label();
      this.textBoxPasswordConfirm = new System.Windows.Forms.TextBox();
      this.labelHint = new System.Windows.Forms.Label();
      this.textBoxPasswordHint = new System.Windows.Forms.TextBox();
      this.labelPasswordHintInfo = new System.Windows.Forms.Label();
      this.tabPageCookies = new System.Windows.Forms.TabPage();
      this.groupBoxCookies = new System.Windows.Forms.GroupBox();
      this.pictureBoxCookies = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.checkBoxCookiesAcceptAndReturn = new System.Windows.Forms.CheckBox();
      this.checkBoxCookiesImportFromIE = new System.Windows.Forms.CheckBox();
      this.checkBoxCookiesCustom = new System.Windows.Forms.CheckBox();
      this.listViewCookiesCustom = new System.Windows.Forms.ListView();
      this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderValue = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderDomain = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
      this.buttonCookiesAdd = new System.Windows.Forms.Button();
      this.buttonCookiesEdit = new System.Windows.Forms.Button();
      this.buttonCookiesRemove = new System.Windows.Forms.Button();
      this.tabControlPreferences.SuspendLayout();
      this.tabPageSave.SuspendLayout();
      this.groupBoxSaveDirectory.SuspendLayout();
      this.groupBoxTmpDirectory.SuspendLayout();
      this.groupBoxSaveMethod.SuspendLayout();
      this.groupBoxFileNamePollutionControl.SuspendLayout();
      this.tabPageParser.SuspendLayout();
      this.groupBoxThreadPriority.SuspendLayout();
      this.groupBoxParserConnection.SuspendLayout();
      this.groupBoxParserReferences.SuspendLayout();
      this.groupBoxParserExploration.SuspendLayout();
      this.tabPageDownloader.SuspendLayout();
      this.groupBoxDownloaderPriority.SuspendLayout();
      this.groupBoxConnection.SuspendLayout();
      this.groupBoxDownloaderConnectionSettings.SuspendLayout();
      this.tabPagePrivacy.SuspendLayout();
      this.groupBoxPasswordProtection.SuspendLayout();
      this.tabPageCookies.SuspendLayout();
      this.groupBoxCookies.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveDir)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTmpDir)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveMethod)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveFileNamePolluction)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxParserPriority)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxParserConnectionSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxParserReferences)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxParserExploration)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownloaderPriority)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownloaderConnection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarDownloadConnections)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownloaderConnectionSettings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrivacy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCookies)).BeginInit();
      this.SuspendLayout();
      // 
      // tabControlPreferences
      // 
      this.tabControlPreferences.Controls.Add(this.tabPageSave);
      this.tabControlPreferences.Controls.Add(this.tabPageParser);
      this.tabControlPreferences.Controls.Add(this.tabPageDownloader);
      this.tabControlPreferences.Controls.Add(this.tabPagePrivacy);
      this.tabControlPreferences.Controls.Add(this.tabPageCookies);
      this.tabControlPreferences.Location = new System.Drawing.Point(0, 0);
      this.tabControlPreferences.Name = "tabControlPreferences";
      this.tabControlPreferences.SelectedIndex = 0;
      this.tabControlPreferences.Size = new System.Drawing.Size(520, 400);
      this.tabControlPreferences.TabIndex = 0;
      // 
      // tabPageSave
      // 
      this.tabPageSave.Controls.Add(this.groupBoxSaveDirectory);
      this.tabPageSave.Controls.Add(this.groupBoxTmpDirectory);
      this.tabPageSave.Controls.Add(this.groupBoxSaveMethod);
      this.tabPageSave.Controls.Add(this.groupBoxFileNamePollutionControl);
      this.tabPageSave.Location = new System.Drawing.Point(4, 22);
      this.tabPageSave.Name = "tabPageSave";
      this.tabPageSave.Size = new System.Drawing.Size(512, 374);
      this.tabPageSave.TabIndex = 0;
      this.tabPageSave.Text = "Save";
      // 
      // groupBoxSaveDirectory
      // 
      this.groupBoxSaveDirectory.Controls.Add(this.pictureBoxSaveDir);
      this.groupBoxSaveDirectory.Controls.Add(this.textBoxSaveDirectory);
      this.groupBoxSaveDirectory.Controls.Add(this.buttonSaveDirectoryBrowse);
      this.groupBoxSaveDirectory.Location = new System.Drawing.Point(8, 6);
      this.groupBoxSaveDirectory.Name = "groupBoxSaveDirectory";
      this.groupBoxSaveDirectory.Size = new System.Drawing.Size(496, 56);
      this.groupBoxSaveDirectory.TabIndex = 0;
      this.groupBoxSaveDirectory.TabStop = false;
      this.groupBoxSaveDirectory.Text = "Save directory";
      // 
      // pictureBoxSaveDir
      // 
      this.pictureBoxSaveDir.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxSaveDir.Name = "pictureBoxSaveDir";
      this.pictureBoxSaveDir.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxSaveDir.TabIndex = 0;
      this.pictureBoxSaveDir.TabStop = false;
      // 
      // textBoxSaveDirectory
      // 
      this.textBoxSaveDirectory.Location = new System.Drawing.Point(50, 22);
      this.textBoxSaveDirectory.Name = "textBoxSaveDirectory";
      this.textBoxSaveDirectory.Size = new System.Drawing.Size(400, 20);
      this.textBoxSaveDirectory.TabIndex = 1;
      this.textBoxSaveDirectory.Text = "";
      // 
      // buttonSaveDirectoryBrowse
      // 
      this.buttonSaveDirectoryBrowse.Location = new System.Drawing.Point(458, 21);
      this.buttonSaveDirectoryBrowse.Name = "buttonSaveDirectoryBrowse";
      this.buttonSaveDirectoryBrowse.Size = new System.Drawing.Size(28, 23);
      this.buttonSaveDirectoryBrowse.TabIndex = 2;
      this.buttonSaveDirectoryBrowse.Text = "...";
      this.buttonSaveDirectoryBrowse.Click += new System.EventHandler(this.buttonSaveDirectoryBrowse_Click);
      // 
      // groupBoxTmpDirectory
      // 
      this.groupBoxTmpDirectory.Controls.Add(this.pictureBoxTmpDir);
      this.groupBoxTmpDirectory.Controls.Add(this.radioButtonTmpDirAsSaveDir);
      this.groupBoxTmpDirectory.Controls.Add(this.radioButtonTmpDirSelfSpecify);
      this.groupBoxTmpDirectory.Controls.Add(this.textBoxTemporaryDirectory);
      this.groupBoxTmpDirectory.Controls.Add(this.buttonTemporaryDirectoryBrowse);
      this.groupBoxTmpDirectory.Location = new System.Drawing.Point(8, 66);
      this.groupBoxTmpDirectory.Name = "groupBoxTmpDirectory";
      this.groupBoxTmpDirectory.Size = new System.Drawing.Size(496, 92);
      this.groupBoxTmpDirectory.TabIndex = 1;
      this.groupBoxTmpDirectory.TabStop = false;
      this.groupBoxTmpDirectory.Text = "Temporary directory";
      // 
      // pictureBoxTmpDir
      // 
      this.pictureBoxTmpDir.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxTmpDir.Name = "pictureBoxTmpDir";
      this.pictureBoxTmpDir.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxTmpDir.TabIndex = 0;
      this.pictureBoxTmpDir.TabStop = false;
      // 
      // radioButtonTmpDirAsSaveDir
      // 
      this.radioButtonTmpDirAsSaveDir.Checked = true;
      this.radioButtonTmpDirAsSaveDir.Location = new System.Drawing.Point(50, 16);
      this.radioButtonTmpDirAsSaveDir.Name = "radioButtonTmpDirAsSaveDir";
      this.radioButtonTmpDirAsSaveDir.Size = new System.Drawing.Size(400, 20);
      this.radioButtonTmpDirAsSaveDir.TabIndex = 1;
      this.radioButtonTmpDirAsSaveDir.TabStop = true;
      this.radioButtonTmpDirAsSaveDir.Text = "Same as the save directory";
      this.radioButtonTmpDirAsSaveDir.CheckedChanged += new System.EventHandler(this.radioButtonTmpDirAsSaveDir_CheckedChanged);
      // 
      // radioButtonTmpDirSelfSpecify
      // 
      this.radioButtonTmpDirSelfSpecify.Location = new System.Drawing.Point(50, 38);
      this.radioButtonTmpDirSelfSpecify.Name = "radioButtonTmpDirSelfSpecify";
      this.radioButtonTmpDirSelfSpecify.Size = new System.Drawing.Size(400, 20);
      this.radioButtonTmpDirSelfSpecify.TabIndex = 2;
      this.radioButtonTmpDirSelfSpecify.Text = "Use this directory:";
      // 
      // textBoxTemporaryDirectory
      // 
      this.textBoxTemporaryDirectory.Enabled = false;
      this.textBoxTemporaryDirectory.Location = new System.Drawing.Point(66, 62);
      this.textBoxTemporaryDirectory.Name = "textBoxTemporaryDirectory";
      this.textBoxTemporaryDirectory.Size = new System.Drawing.Size(384, 20);
      this.textBoxTemporaryDirectory.TabIndex = 3;
      this.textBoxTemporaryDirectory.Text = "";
      // 
      // buttonTemporaryDirectoryBrowse
      // 
      this.buttonTemporaryDirectoryBrowse.Enabled = false;
      this.buttonTemporaryDirectoryBrowse.Location = new System.Drawing.Point(458, 61);
      this.buttonTemporaryDirectoryBrowse.Name = "buttonTemporaryDirectoryBrowse";
      this.buttonTemporaryDirectoryBrowse.Size = new System.Drawing.Size(28, 23);
      this.buttonTemporaryDirectoryBrowse.TabIndex = 4;
      this.buttonTemporaryDirectoryBrowse.Text = "...";
      this.buttonTemporaryDirectoryBrowse.Click += new System.EventHandler(this.buttonTemporaryDirectoryBrowse_Click);
      // 
      // groupBoxSaveMethod
      // 
      this.groupBoxSaveMethod.Controls.Add(this.pictureBoxSaveMethod);
      this.groupBoxSaveMethod.Controls.Add(this.radioButtonSaveMethodAllInOne);
      this.groupBoxSaveMethod.Controls.Add(this.radioButtonSaveMethodByURLs);
      this.groupBoxSaveMethod.Controls.Add(this.radioButtonSaveMethodByExtensions);
      this.groupBoxSaveMethod.Controls.Add(this.radioButtonPreserveDirectoryStructure);
      this.groupBoxSaveMethod.Location = new System.Drawing.Point(8, 162);
      this.groupBoxSaveMethod.Name = "groupBoxSaveMethod";
      this.groupBoxSaveMethod.Size = new System.Drawing.Size(496, 112);
      this.groupBoxSaveMethod.TabIndex = 2;
      this.groupBoxSaveMethod.TabStop = false;
      this.groupBoxSaveMethod.Text = "Save method";
      // 
      // pictureBoxSaveMethod
      // 
      this.pictureBoxSaveMethod.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxSaveMethod.Name = "pictureBoxSaveMethod";
      this.pictureBoxSaveMethod.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxSaveMethod.TabIndex = 0;
      this.pictureBoxSaveMethod.TabStop = false;
      // 
      // radioButtonSaveMethodAllInOne
      // 
      this.radioButtonSaveMethodAllInOne.Checked = true;
      this.radioButtonSaveMethodAllInOne.Location = new System.Drawing.Point(50, 16);
      this.radioButtonSaveMethodAllInOne.Name = "radioButtonSaveMethodAllInOne";
      this.radioButtonSaveMethodAllInOne.Size = new System.Drawing.Size(436, 20);
      this.radioButtonSaveMethodAllInOne.TabIndex = 1;
      this.radioButtonSaveMethodAllInOne.TabStop = true;
      this.radioButtonSaveMethodAllInOne.Text = "Save all files in one directory";
      // 
      // radioButtonSaveMethodByURLs
      // 
      this.radioButtonSaveMethodByURLs.Location = new System.Drawing.Point(50, 38);
      this.radioButtonSaveMethodByURLs.Name = "radioButtonSaveMethodByURLs";
      this.radioButtonSaveMethodByURLs.Size = new System.Drawing.Size(436, 20);
      this.radioButtonSaveMethodByURLs.TabIndex = 2;
      this.radioButtonSaveMethodByURLs.Text = "Save files in directories named after their URLs";
      // 
      // radioButtonSaveMethodByExtensions
      // 
      this.radioButtonSaveMethodByExtensions.Location = new System.Drawing.Point(50, 60);
      this.radioButtonSaveMethodByExtensions.Name = "radioButtonSaveMethodByExtensions";
      this.radioButtonSaveMethodByExtensions.Size = new System.Drawing.Size(436, 20);
      this.radioButtonSaveMethodByExtensions.TabIndex = 3;
      this.radioButtonSaveMethodByExtensions.Text = "Save files in directories named after their file extensions";
      // 
      // radioButtonPreserveDirectoryStructure
      // 
      this.radioButtonPreserveDirectoryStructure.Location = new System.Drawing.Point(50, 82);
      this.radioButtonPreserveDirectoryStructure.Name = "radioButtonPreserveDirectoryStructure";
      this.radioButtonPreserveDirectoryStructure.Size = new System.Drawing.Size(436, 20);
      this.radioButtonPreserveDirectoryStructure.TabIndex = 4;
      this.radioButtonPreserveDirectoryStructure.Text = "Preserve the directory structure of the web site";
      // 
      // groupBoxFileNamePollutionControl
      // 
      this.groupBoxFileNamePollutionControl.Controls.Add(this.pictureBoxSaveFileNamePolluction);
      this.groupBoxFileNamePollutionControl.Controls.Add(this.radioButtonFNPCKeepAll);
      this.groupBoxFileNamePollutionControl.Controls.Add(this.radioButtonFNPCKeepOld);
      this.groupBoxFileNamePollutionControl.Controls.Add(this.radioButtonFNPCKeepNew);
      this.groupBoxFileNamePollutionControl.Location = new System.Drawing.Point(8, 278);
      this.groupBoxFileNamePollutionControl.Name = "groupBoxFileNamePollutionControl";
      this.groupBoxFileNamePollutionControl.Size = new System.Drawing.Size(496, 88);
      this.groupBoxFileNamePollutionControl.TabIndex = 3;
      this.groupBoxFileNamePollutionControl.TabStop = false;
      this.groupBoxFileNamePollutionControl.Text = "When a file with the same name exists";
      // 
      // pictureBoxSaveFileNamePolluction
      // 
      this.pictureBoxSaveFileNamePolluction.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxSaveFileNamePolluction.Name = "pictureBoxSaveFileNamePolluction";
      this.pictureBoxSaveFileNamePolluction.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxSaveFileNamePolluction.TabIndex = 0;
      this.pictureBoxSaveFileNamePolluction.TabStop = false;
      // 
      // radioButtonFNPCKeepAll
      // 
      this.radioButtonFNPCKeepAll.Checked = true;
      this.radioButtonFNPCKeepAll.Location = new System.Drawing.Point(50, 16);
      this.radioButtonFNPCKeepAll.Name = "radioButtonFNPCKeepAll";
      this.radioButtonFNPCKeepAll.Size = new System.Drawing.Size(436, 20);
      this.radioButtonFNPCKeepAll.TabIndex = 1;
      this.radioButtonFNPCKeepAll.TabStop = true;
      this.radioButtonFNPCKeepAll.Text = "Keep both files (the new file gets a new name)";
      // 
      // radioButtonFNPCKeepOld
      // 
      this.radioButtonFNPCKeepOld.Location = new System.Drawing.Point(50, 38);
      this.radioButtonFNPCKeepOld.Name = "radioButtonFNPCKeepOld";
      this.radioButtonFNPCKeepOld.Size = new System.Drawing.Size(436, 20);
      this.radioButtonFNPCKeepOld.TabIndex = 2;
      this.radioButtonFNPCKeepOld.Text = "Keep the old file (skip the new file)";
      // 
      // radioButtonFNPCKeepNew
      // 
      this.radioButtonFNPCKeepNew.Location = new System.Drawing.Point(50, 60);
      this.radioButtonFNPCKeepNew.Name = "radioButtonFNPCKeepNew";
      this.radioButtonFNPCKeepNew.Size = new System.Drawing.Size(436, 20);
      this.radioButtonFNPCKeepNew.TabIndex = 3;
      this.radioButtonFNPCKeepNew.Text = "Keep the new file (overwrite the old file)";
      // 
      // tabPageParser
      // 
      this.tabPageParser.Controls.Add(this.groupBoxThreadPriority);
      this.tabPageParser.Controls.Add(this.groupBoxParserConnection);
      this.tabPageParser.Controls.Add(this.groupBoxParserReferences);
      this.tabPageParser.Controls.Add(this.groupBoxParserExploration);
      this.tabPageParser.Location = new System.Drawing.Point(4, 22);
      this.tabPageParser.Name = "tabPageParser";
      this.tabPageParser.Size = new System.Drawing.Size(512, 374);
      this.tabPageParser.TabIndex = 1;
      this.tabPageParser.Text = "Parser";
      // 
      // groupBoxThreadPriority
      // 
      this.groupBoxThreadPriority.Controls.Add(this.pictureBoxParserPriority);
      this.groupBoxThreadPriority.Controls.Add(this.labelPagePriorityMsg);
      this.groupBoxThreadPriority.Controls.Add(this.comboBoxParserPriority);
      this.groupBoxThreadPriority.Location = new System.Drawing.Point(8, 6);
      this.groupBoxThreadPriority.Name = "groupBoxThreadPriority";
      this.groupBoxThreadPriority.Size = new System.Drawing.Size(496, 56);
      this.groupBoxThreadPriority.TabIndex = 0;
      this.groupBoxThreadPriority.TabStop = false;
      this.groupBoxThreadPriority.Text = "Parser priority";
      // 
      // pictureBoxParserPriority
      // 
      this.pictureBoxParserPriority.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxParserPriority.Name = "pictureBoxParserPriority";
      this.pictureBoxParserPriority.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxParserPriority.TabIndex = 0;
      this.pictureBoxParserPriority.TabStop = false;
      // 
      // labelPagePriorityMsg
      // 
      this.labelPagePriorityMsg.Location = new System.Drawing.Point(50, 22);
      this.labelPagePriorityMsg.Name = "labelPagePriorityMsg";
      this.labelPagePriorityMsg.Size = new System.Drawing.Size(270, 20);
      this.labelPagePriorityMsg.TabIndex = 1;
      this.labelPagePriorityMsg.Text = "Thread priority of the page parser:";
      // 
      // comboBoxParserPriority
      // 
      this.comboBoxParserPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxParserPriority.Items.AddRange(new object[] {
        "Lowest",
        "Below normal",
        "Normal",
        "Above normal",
        "Highest"});
      this.comboBoxParserPriority.Location = new System.Drawing.Point(330, 19);
      this.comboBoxParserPriority.Name = "comboBoxParserPriority";
      this.comboBoxParserPriority.Size = new System.Drawing.Size(156, 21);
      this.comboBoxParserPriority.TabIndex = 2;
      // 
      // groupBoxParserConnection
      // 
      this.groupBoxParserConnection.Controls.Add(this.pictureBoxParserConnectionSettings);
      this.groupBoxParserConnection.Controls.Add(this.labelParserConnectionSettings);
      this.groupBoxParserConnection.Controls.Add(this.labelParserTimeout);
      this.groupBoxParserConnection.Controls.Add(this.textBoxParserTimeout);
      this.groupBoxParserConnection.Controls.Add(this.labelParserRetries);
      this.groupBoxParserConnection.Controls.Add(this.textBoxParserRetries);
      this.groupBoxParserConnection.Controls.Add(this.labelParserPause);
      this.groupBoxParserConnection.Controls.Add(this.textBoxParserPause);
      this.groupBoxParserConnection.Location = new System.Drawing.Point(8, 66);
      this.groupBoxParserConnection.Name = "groupBoxParserConnection";
      this.groupBoxParserConnection.Size = new System.Drawing.Size(496, 80);
      this.groupBoxParserConnection.TabIndex = 1;
      this.groupBoxParserConnection.TabStop = false;
      this.groupBoxParserConnection.Text = "Parser connection settings";
      // 
      // pictureBoxParserConnectionSettings
      // 
      this.pictureBoxParserConnectionSettings.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxParserConnectionSettings.Name = "pictureBoxParserConnectionSettings";
      this.pictureBoxParserConnectionSettings.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxParserConnectionSettings.TabIndex = 0;
      this.pictureBoxParserConnectionSettings.TabStop = false;
      // 
      // labelParserConnectionSettings
      // 
      this.labelParserConnectionSettings.Location = new System.Drawing.Point(50, 18);
      this.labelParserConnectionSettings.Name = "labelParserConnectionSettings";
      this.labelParserConnectionSettings.Size = new System.Drawing.Size(436, 20);
      this.labelParserConnectionSettings.TabIndex = 1;
      this.labelParserConnectionSettings.Text = "Connection settings used when the parser fetches pages:";
      // 
      // labelParserTimeout
      // 
      this.labelParserTimeout.Location = new System.Drawing.Point(50, 48);
      this.labelParserTimeout.Name = "labelParserTimeout";
      this.labelParserTimeout.Size = new System.Drawing.Size(88, 20);
      this.labelParserTimeout.TabIndex = 2;
      this.labelParserTimeout.Text = "Timeout (sec):";
      // 
      // textBoxParserTimeout
      // 
      this.textBoxParserTimeout.Location = new System.Drawing.Point(140, 46);
      this.textBoxParserTimeout.Name = "textBoxParserTimeout";
      this.textBoxParserTimeout.Size = new System.Drawing.Size(40, 20);
      this.textBoxParserTimeout.TabIndex = 3;
      this.textBoxParserTimeout.Text = "";
      // 
      // labelParserRetries
      // 
      this.labelParserRetries.Location = new System.Drawing.Point(200, 48);
      this.labelParserRetries.Name = "labelParserRetries";
      this.labelParserRetries.Size = new System.Drawing.Size(56, 20);
      this.labelParserRetries.TabIndex = 4;
      this.labelParserRetries.Text = "Retries:";
      // 
      // textBoxParserRetries
      // 
      this.textBoxParserRetries.Location = new System.Drawing.Point(258, 46);
      this.textBoxParserRetries.Name = "textBoxParserRetries";
      this.textBoxParserRetries.Size = new System.Drawing.Size(40, 20);
      this.textBoxParserRetries.TabIndex = 5;
      this.textBoxParserRetries.Text = "";
      // 
      // labelParserPause
      // 
      this.labelParserPause.Location = new System.Drawing.Point(318, 48);
      this.labelParserPause.Name = "labelParserPause";
      this.labelParserPause.Size = new System.Drawing.Size(80, 20);
      this.labelParserPause.TabIndex = 6;
      this.labelParserPause.Text = "Pause (sec):";
      // 
      // textBoxParserPause
      // 
      this.textBoxParserPause.Location = new System.Drawing.Point(400, 46);
      this.textBoxParserPause.Name = "textBoxParserPause";
      this.textBoxParserPause.Size = new System.Drawing.Size(40, 20);
      this.textBoxParserPause.TabIndex = 7;
      this.textBoxParserPause.Text = "";
      // 
      // groupBoxParserReferences
      // 
      this.groupBoxParserReferences.Controls.Add(this.pictureBoxParserReferences);
      this.groupBoxParserReferences.Controls.Add(this.labelPageTagCollectInfo);
      this.groupBoxParserReferences.Controls.Add(this.buttonParserLinkTagCollection);
      this.groupBoxParserReferences.Controls.Add(this.labelParserFileExtRef);
      this.groupBoxParserReferences.Controls.Add(this.textBoxParserFileExtRef);
      this.groupBoxParserReferences.Controls.Add(this.buttonParserFileExtCollectionDefault);
      this.groupBoxParserReferences.Location = new System.Drawing.Point(8, 150);
      this.groupBoxParserReferences.Name = "groupBoxParserReferences";
      this.groupBoxParserReferences.Size = new System.Drawing.Size(496, 152);
      this.groupBoxParserReferences.TabIndex = 2;
      this.groupBoxParserReferences.TabStop = false;
      this.groupBoxParserReferences.Text = "Parser references";
      // 
      // pictureBoxParserReferences
      // 
      this.pictureBoxParserReferences.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxParserReferences.Name = "pictureBoxParserReferences";
      this.pictureBoxParserReferences.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxParserReferences.TabIndex = 0;
      this.pictureBoxParserReferences.TabStop = false;
      // 
      // labelPageTagCollectInfo
      // 
      this.labelPageTagCollectInfo.Location = new System.Drawing.Point(50, 18);
      this.labelPageTagCollectInfo.Name = "labelPageTagCollectInfo";
      this.labelPageTagCollectInfo.Size = new System.Drawing.Size(300, 32);
      this.labelPageTagCollectInfo.TabIndex = 1;
      this.labelPageTagCollectInfo.Text = "HTML tags and attributes whose links the parser follows:";
      // 
      // buttonParserLinkTagCollection
      // 
      this.buttonParserLinkTagCollection.Location = new System.Drawing.Point(366, 20);
      this.buttonParserLinkTagCollection.Name = "buttonParserLinkTagCollection";
      this.buttonParserLinkTagCollection.Size = new System.Drawing.Size(120, 23);
      this.buttonParserLinkTagCollection.TabIndex = 2;
      this.buttonParserLinkTagCollection.Text = "Link tags...";
      this.buttonParserLinkTagCollection.Click += new System.EventHandler(this.buttonParserLinkTagCollection_Click);
      // 
      // labelParserFileExtRef
      // 
      this.labelParserFileExtRef.Location = new System.Drawing.Point(50, 58);
      this.labelParserFileExtRef.Name = "labelParserFileExtRef";
      this.labelParserFileExtRef.Size = new System.Drawing.Size(436, 32);
      this.labelParserFileExtRef.TabIndex = 3;
      this.labelParserFileExtRef.Text = "File extensions of the pages the parser explores for links (separated by white spaces):";
      // 
      // textBoxParserFileExtRef
      // 
      this.textBoxParserFileExtRef.Location = new System.Drawing.Point(50, 92);
      this.textBoxParserFileExtRef.Name = "textBoxParserFileExtRef";
      this.textBoxParserFileExtRef.Size = new System.Drawing.Size(436, 20);
      this.textBoxParserFileExtRef.TabIndex = 4;
      this.textBoxParserFileExtRef.Text = "";
      // 
      // buttonParserFileExtCollectionDefault
      // 
      this.buttonParserFileExtCollectionDefault.Location = new System.Drawing.Point(411, 120);
      this.buttonParserFileExtCollectionDefault.Name = "buttonParserFileExtCollectionDefault";
      this.buttonParserFileExtCollectionDefault.Size = new System.Drawing.Size(75, 23);
      this.buttonParserFileExtCollectionDefault.TabIndex = 5;
      this.buttonParserFileExtCollectionDefault.Text = "Default";
      this.buttonParserFileExtCollectionDefault.Click += new System.EventHandler(this.buttonParserFileExtCollectionDefault_Click);
      // 
      // groupBoxParserExploration
      // 
      this.groupBoxParserExploration.Controls.Add(this.pictureBoxParserExploration);
      this.groupBoxParserExploration.Controls.Add(this.checkBoxParserProcessScriptAndEventCodes);
      this.groupBoxParserExploration.Location = new System.Drawing.Point(8, 306);
      this.groupBoxParserExploration.Name = "groupBoxParserExploration";
      this.groupBoxParserExploration.Size = new System.Drawing.Size(496, 60);
      this.groupBoxParserExploration.TabIndex = 3;
      this.groupBoxParserExploration.TabStop = false;
      this.groupBoxParserExploration.Text = "Parser exploration";
      // 
      // pictureBoxParserExploration
      // 
      this.pictureBoxParserExploration.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxParserExploration.Name = "pictureBoxParserExploration";
      this.pictureBoxParserExploration.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxParserExploration.TabIndex = 0;
      this.pictureBoxParserExploration.TabStop = false;
      // 
      // checkBoxParserProcessScriptAndEventCodes
      // 
      this.checkBoxParserProcessScriptAndEventCodes.Location = new System.Drawing.Point(50, 22);
      this.checkBoxParserProcessScriptAndEventCodes.Name = "checkBoxParserProcessScriptAndEventCodes";
      this.checkBoxParserProcessScriptAndEventCodes.Size = new System.Drawing.Size(436, 20);
      this.checkBoxParserProcessScriptAndEventCodes.TabIndex = 1;
      this.checkBoxParserProcessScriptAndEventCodes.Text = "Look for links in scripts and event codes";
      // 
      // tabPageDownloader
      // 
      this.tabPageDownloader.Controls.Add(this.groupBoxDownloaderPriority);
      this.tabPageDownloader.Controls.Add(this.groupBoxConnection);
      this.tabPageDownloader.Controls.Add(this.groupBoxDownloaderConnectionSettings);
      this.tabPageDownloader.Location = new System.Drawing.Point(4, 22);
      this.tabPageDownloader.Name = "tabPageDownloader";
      this.tabPageDownloader.Size = new System.Drawing.Size(512, 374);
      this.tabPageDownloader.TabIndex = 2;
      this.tabPageDownloader.Text = "Downloader";
      // 
      // groupBoxDownloaderPriority
      // 
      this.groupBoxDownloaderPriority.Controls.Add(this.pictureBoxDownloaderPriority);
      this.groupBoxDownloaderPriority.Controls.Add(this.labelDownloadPriorities);
      this.groupBoxDownloaderPriority.Controls.Add(this.comboBoxDownloaderPriority);
      this.groupBoxDownloaderPriority.Location = new System.Drawing.Point(8, 6);
      this.groupBoxDownloaderPriority.Name = "groupBoxDownloaderPriority";
      this.groupBoxDownloaderPriority.Size = new System.Drawing.Size(496, 56);
      this.groupBoxDownloaderPriority.TabIndex = 0;
      this.groupBoxDownloaderPriority.TabStop = false;
      this.groupBoxDownloaderPriority.Text = "Downloader priority";
      // 
      // pictureBoxDownloaderPriority
      // 
      this.pictureBoxDownloaderPriority.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxDownloaderPriority.Name = "pictureBoxDownloaderPriority";
      this.pictureBoxDownloaderPriority.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxDownloaderPriority.TabIndex = 0;
      this.pictureBoxDownloaderPriority.TabStop = false;
      // 
      // labelDownloadPriorities
      // 
      this.labelDownloadPriorities.Location = new System.Drawing.Point(50, 22);
      this.labelDownloadPriorities.Name = "labelDownloadPriorities";
      this.labelDownloadPriorities.Size = new System.Drawing.Size(270, 20);
      this.labelDownloadPriorities.TabIndex = 1;
      this.labelDownloadPriorities.Text = "Thread priority of the downloaders:";
      // 
      // comboBoxDownloaderPriority
      // 
      this.comboBoxDownloaderPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxDownloaderPriority.Items.AddRange(new object[] {
        "Lowest",
        "Below normal",
        "Normal",
        "Above normal",
        "Highest"});
      this.comboBoxDownloaderPriority.Location = new System.Drawing.Point(330, 19);
      this.comboBoxDownloaderPriority.Name = "comboBoxDownloaderPriority";
      this.comboBoxDownloaderPriority.Size = new System.Drawing.Size(156, 21);
      this.comboBoxDownloaderPriority.TabIndex = 2;
      // 
      // groupBoxConnection
      // 
      this.groupBoxConnection.Controls.Add(this.pictureBoxDownloaderConnection);
      this.groupBoxConnection.Controls.Add(this.labelConnectionMsg);
      this.groupBoxConnection.Controls.Add(this.labelDownloadConnections);
      this.groupBoxConnection.Controls.Add(this.trackBarDownloadConnections);
      this.groupBoxConnection.Controls.Add(this.labelDownloadConnectionNumber);
      this.groupBoxConnection.Location = new System.Drawing.Point(8, 66);
      this.groupBoxConnection.Name = "groupBoxConnection";
      this.groupBoxConnection.Size = new System.Drawing.Size(496, 108);
      this.groupBoxConnection.TabIndex = 1;
      this.groupBoxConnection.TabStop = false;
      this.groupBoxConnection.Text = "Connections";
      // 
      // pictureBoxDownloaderConnection
      // 
      this.pictureBoxDownloaderConnection.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxDownloaderConnection.Name = "pictureBoxDownloaderConnection";
      this.pictureBoxDownloaderConnection.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxDownloaderConnection.TabIndex = 0;
      this.pictureBoxDownloaderConnection.TabStop = false;
      // 
      // labelConnectionMsg
      // 
      this.labelConnectionMsg.Location = new System.Drawing.Point(50, 18);
      this.labelConnectionMsg.Name = "labelConnectionMsg";
      this.labelConnectionMsg.Size = new System.Drawing.Size(436, 20);
      this.labelConnectionMsg.TabIndex = 1;
      this.labelConnectionMsg.Text = "Number of downloaders that run at the same time:";
      // 
      // labelDownloadConnections
      // 
      this.labelDownloadConnections.Location = new System.Drawing.Point(50, 58);
      this.labelDownloadConnections.Name = "labelDownloadConnections";
      this.labelDownloadConnections.Size = new System.Drawing.Size(80, 20);
      this.labelDownloadConnections.TabIndex = 2;
      this.labelDownloadConnections.Text = "Connections:";
      // 
      // trackBarDownloadConnections
      // 
      this.trackBarDownloadConnections.Location = new System.Drawing.Point(130, 50);
      this.trackBarDownloadConnections.Maximum = 10;
      this.trackBarDownloadConnections.Minimum = 1;
      this.trackBarDownloadConnections.Name = "trackBarDownloadConnections";
      this.trackBarDownloadConnections.Size = new System.Drawing.Size(300, 45);
      this.trackBarDownloadConnections.TabIndex = 3;
      this.trackBarDownloadConnections.Value = 3;
      this.trackBarDownloadConnections.Scroll += new System.EventHandler(this.trackBarDownloadConnections_Scroll);
      // 
      // labelDownloadConnectionNumber
      // 
      this.labelDownloadConnectionNumber.Location = new System.Drawing.Point(440, 58);
      this.labelDownloadConnectionNumber.Name = "labelDownloadConnectionNumber";
      this.labelDownloadConnectionNumber.Size = new System.Drawing.Size(40, 20);
      this.labelDownloadConnectionNumber.TabIndex = 4;
      this.labelDownloadConnectionNumber.Text = "3";
      // 
      // groupBoxDownloaderConnectionSettings
      // 
      this.groupBoxDownloaderConnectionSettings.Controls.Add(this.pictureBoxDownloaderConnectionSettings);
      this.groupBoxDownloaderConnectionSettings.Controls.Add(this.labelDownloaderConnectionSettings);
      this.groupBoxDownloaderConnectionSettings.Controls.Add(this.labelDownloaderTimeout);
      this.groupBoxDownloaderConnectionSettings.Controls.Add(this.textBoxDownloaderTimeout);
      this.groupBoxDownloaderConnectionSettings.Controls.Add(this.labelDownloaderRetries);
      this.groupBoxDownloaderConnectionSettings.Controls.Add(this.textBoxDownloaderRetries);
      this.groupBoxDownloaderConnectionSettings.Controls.Add(this.labelDownloaderPause);
      this.groupBoxDownloaderConnectionSettings.Controls.Add(this.textBoxDownloaderPause);
      this.groupBoxDownloaderConnectionSettings.Location = new System.Drawing.Point(8, 178);
      this.groupBoxDownloaderConnectionSettings.Name = "groupBoxDownloaderConnectionSettings";
      this.groupBoxDownloaderConnectionSettings.Size = new System.Drawing.Size(496, 80);
      this.groupBoxDownloaderConnectionSettings.TabIndex = 2;
      this.groupBoxDownloaderConnectionSettings.TabStop = false;
      this.groupBoxDownloaderConnectionSettings.Text = "Downloader connection settings";
      // 
      // pictureBoxDownloaderConnectionSettings
      // 
      this.pictureBoxDownloaderConnectionSettings.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxDownloaderConnectionSettings.Name = "pictureBoxDownloaderConnectionSettings";
      this.pictureBoxDownloaderConnectionSettings.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxDownloaderConnectionSettings.TabIndex = 0;
      this.pictureBoxDownloaderConnectionSettings.TabStop = false;
      // 
      // labelDownloaderConnectionSettings
      // 
      this.labelDownloaderConnectionSettings.Location = new System.Drawing.Point(50, 18);
      this.labelDownloaderConnectionSettings.Name = "labelDownloaderConnectionSettings";
      this.labelDownloaderConnectionSettings.Size = new System.Drawing.Size(436, 20);
      this.labelDownloaderConnectionSettings.TabIndex = 1;
      this.labelDownloaderConnectionSettings.Text = "Connection settings used when the downloaders fetch files:";
      // 
      // labelDownloaderTimeout
      // 
      this.labelDownloaderTimeout.Location = new System.Drawing.Point(50, 48);
      this.labelDownloaderTimeout.Name = "labelDownloaderTimeout";
      this.labelDownloaderTimeout.Size = new System.Drawing.Size(88, 20);
      this.labelDownloaderTimeout.TabIndex = 2;
      this.labelDownloaderTimeout.Text = "Timeout (sec):";
      // 
      // textBoxDownloaderTimeout
      // 
      this.textBoxDownloaderTimeout.Location = new System.Drawing.Point(140, 46);
      this.textBoxDownloaderTimeout.Name = "textBoxDownloaderTimeout";
      this.textBoxDownloaderTimeout.Size = new System.Drawing.Size(40, 20);
      this.textBoxDownloaderTimeout.TabIndex = 3;
      this.textBoxDownloaderTimeout.Text = "";
      // 
      // labelDownloaderRetries
      // 
      this.labelDownloaderRetries.Location = new System.Drawing.Point(200, 48);
      this.labelDownloaderRetries.Name = "labelDownloaderRetries";
      this.labelDownloaderRetries.Size = new System.Drawing.Size(56, 20);
      this.labelDownloaderRetries.TabIndex = 4;
      this.labelDownloaderRetries.Text = "Retries:";
      // 
      // textBoxDownloaderRetries
      // 
      this.textBoxDownloaderRetries.Location = new System.Drawing.Point(258, 46);
      this.textBoxDownloaderRetries.Name = "textBoxDownloaderRetries";
      this.textBoxDownloaderRetries.Size = new System.Drawing.Size(40, 20);
      this.textBoxDownloaderRetries.TabIndex = 5;
      this.textBoxDownloaderRetries.Text = "";
      // 
      // labelDownloaderPause
      // 
      this.labelDownloaderPause.Location = new System.Drawing.Point(318, 48);
      this.labelDownloaderPause.Name = "labelDownloaderPause";
      this.labelDownloaderPause.Size = new System.Drawing.Size(80, 20);
      this.labelDownloaderPause.TabIndex = 6;
      this.labelDownloaderPause.Text = "Pause (sec):";
      // 
      // textBoxDownloaderPause
      // 
      this.textBoxDownloaderPause.Location = new System.Drawing.Point(400, 46);
      this.textBoxDownloaderPause.Name = "textBoxDownloaderPause";
      this.textBoxDownloaderPause.Size = new System.Drawing.Size(40, 20);
      this.textBoxDownloaderPause.TabIndex = 7;
      this.textBoxDownloaderPause.Text = "";
      // 
      // tabPagePrivacy
      // 
      this.tabPagePrivacy.Controls.Add(this.groupBoxPasswordProtection);
      this.tabPagePrivacy.Location = new System.Drawing.Point(4, 22);
      this.tabPagePrivacy.Name = "tabPagePrivacy";
      this.tabPagePrivacy.Size = new System.Drawing.Size(512, 374);
      this.tabPagePrivacy.TabIndex = 3;
      this.tabPagePrivacy.Text = "Privacy";
      // 
      // groupBoxPasswordProtection
      // 
      this.groupBoxPasswordProtection.Controls.Add(this.pictureBoxPrivacy);
      this.groupBoxPasswordProtection.Controls.Add(this.labelPasswordProtectionInfo);
      this.groupBoxPasswordProtection.Controls.Add(this.labelPassword);
      this.groupBoxPasswordProtection.Controls.Add(this.textBoxPassword);
      this.groupBoxPasswordProtection.Controls.Add(this.labelConfirm);
      this.groupBoxPasswordProtection.Controls.Add(this.textBoxPasswordConfirm);
      this.groupBoxPasswordProtection.Controls.Add(this.labelHint);
      this.groupBoxPasswordProtection.Controls.Add(this.textBoxPasswordHint);
      this.groupBoxPasswordProtection.Controls.Add(this.labelPasswordHintInfo);
      this.groupBoxPasswordProtection.Location = new System.Drawing.Point(8, 6);
      this.groupBoxPasswordProtection.Name = "groupBoxPasswordProtection";
      this.groupBoxPasswordProtection.Size = new System.Drawing.Size(496, 188);
      this.groupBoxPasswordProtection.TabIndex = 0;
      this.groupBoxPasswordProtection.TabStop = false;
      this.groupBoxPasswordProtection.Text = "Password protection";
      // 
      // pictureBoxPrivacy
      // 
      this.pictureBoxPrivacy.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxPrivacy.Name = "pictureBoxPrivacy";
      this.pictureBoxPrivacy.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxPrivacy.TabIndex = 0;
      this.pictureBoxPrivacy.TabStop = false;
      // 
      // labelPasswordProtectionInfo
      // 
      this.labelPasswordProtectionInfo.Location = new System.Drawing.Point(50, 18);
      this.labelPasswordProtectionInfo.Name = "labelPasswordProtectionInfo";
      this.labelPasswordProtectionInfo.Size = new System.Drawing.Size(436, 32);
      this.labelPasswordProtectionInfo.TabIndex = 1;
      this.labelPasswordProtectionInfo.Text = "Protect this project with a password.  Leave both password fields blank for no protection.";
      // 
      // labelPassword
      // 
      this.labelPassword.Location = new System.Drawing.Point(50, 60);
      this.labelPassword.Name = "labelPassword";
      this.labelPassword.Size = new System.Drawing.Size(104, 20);
      this.labelPassword.TabIndex = 2;
      this.labelPassword.Text = "Password:";
      // 
      // textBoxPassword
      // 
      this.textBoxPassword.Location = new System.Drawing.Point(160, 58);
      this.textBoxPassword.Name = "textBoxPassword";
      this.textBoxPassword.PasswordChar = '*';
      this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
      this.textBoxPassword.TabIndex = 3;
      this.textBoxPassword.Text = "";
      // 
      // labelConfirm
      // 
      this.labelConfirm.Location = new System.Drawing.Point(50, 88);
      this.labelConfirm.Name = "labelConfirm";
      this.labelConfirm.Size = new System.Drawing.Size(104, 20);
      this.labelConfirm.TabIndex = 4;
      this.labelConfirm.Text = "Confirm password:";
      // 
      // textBoxPasswordConfirm
      // 
      this.textBoxPasswordConfirm.Location = new System.Drawing.Point(160, 86);
      this.textBoxPasswordConfirm.Name = "textBoxPasswordConfirm";
      this.textBoxPasswordConfirm.PasswordChar = '*';
      this.textBoxPasswordConfirm.Size = new System.Drawing.Size(200, 20);
      this.textBoxPasswordConfirm.TabIndex = 5;
      this.textBoxPasswordConfirm.Text = "";
      // 
      // labelHint
      // 
      this.labelHint.Location = new System.Drawing.Point(50, 116);
      this.labelHint.Name = "labelHint";
      this.labelHint.Size = new System.Drawing.Size(104, 20);
      this.labelHint.TabIndex = 6;
      this.labelHint.Text = "Password hint:";
      // 
      // textBoxPasswordHint
      // 
      this.textBoxPasswordHint.Location = new System.Drawing.Point(160, 114);
      this.textBoxPasswordHint.Name = "textBoxPasswordHint";
      this.textBoxPasswordHint.Size = new System.Drawing.Size(326, 20);
      this.textBoxPasswordHint.TabIndex = 7;
      this.textBoxPasswordHint.Text = "";
      // 
      // labelPasswordHintInfo
      // 
      this.labelPasswordHintInfo.Location = new System.Drawing.Point(50, 144);
      this.labelPasswordHintInfo.Name = "labelPasswordHintInfo";
      this.labelPasswordHintInfo.Size = new System.Drawing.Size(436, 32);
      this.labelPasswordHintInfo.TabIndex = 8;
      this.labelPasswordHintInfo.Text = "The hint is shown when the password is asked for, to help you remember it.";
      // 
      // tabPageCookies
      // 
      this.tabPageCookies.Controls.Add(this.groupBoxCookies);
      this.tabPageCookies.Location = new System.Drawing.Point(4, 22);
      this.tabPageCookies.Name = "tabPageCookies";
      this.tabPageCookies.Size = new System.Drawing.Size(512, 374);
      this.tabPageCookies.TabIndex = 4;
      this.tabPageCookies.Text = "Cookies";
      // 
      // groupBoxCookies
      // 
      this.groupBoxCookies.Controls.Add(this.pictureBoxCookies);
      this.groupBoxCookies.Controls.Add(this.label1);
      this.groupBoxCookies.Controls.Add(this.checkBoxCookiesAcceptAndReturn);
      this.groupBoxCookies.Controls.Add(this.checkBoxCookiesImportFromIE);
      this.groupBoxCookies.Controls.Add(this.checkBoxCookiesCustom);
      this.groupBoxCookies.Controls.Add(this.listViewCookiesCustom);
      this.groupBoxCookies.Controls.Add(this.buttonCookiesAdd);
      this.groupBoxCookies.Controls.Add(this.buttonCookiesEdit);
      this.groupBoxCookies.Controls.Add(this.buttonCookiesRemove);
      this.groupBoxCookies.Location = new System.Drawing.Point(8, 6);
      this.groupBoxCookies.Name = "groupBoxCookies";
      this.groupBoxCookies.Size = new System.Drawing.Size(496, 360);
      this.groupBoxCookies.TabIndex = 0;
      this.groupBoxCookies.TabStop = false;
      this.groupBoxCookies.Text = "Cookies";
      // 
      // pictureBoxCookies
      // 
      this.pictureBoxCookies.Location = new System.Drawing.Point(10, 16);
      this.pictureBoxCookies.Name = "pictureBoxCookies";
      this.pictureBoxCookies.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxCookies.TabIndex = 0;
      this.pictureBoxCookies.TabStop = false;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(50, 18);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(436, 32);
      this.label1.TabIndex = 1;
      this.label1.Text = "Choose how cookies sent by the web sites are handled.";
      // 
      // checkBoxCookiesAcceptAndReturn
      // 
      this.checkBoxCookiesAcceptAndReturn.Checked = true;
      this.checkBoxCookiesAcceptAndReturn.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxCookiesAcceptAndReturn.Location = new System.Drawing.Point(50, 54);
      this.checkBoxCookiesAcceptAndReturn.Name = "checkBoxCookiesAcceptAndReturn";
      this.checkBoxCookiesAcceptAndReturn.Size = new System.Drawing.Size(436, 20);
      this.checkBoxCookiesAcceptAndReturn.TabIndex = 2;
      this.checkBoxCookiesAcceptAndReturn.Text = "Accept cookies and return them to the web sites";
      this.checkBoxCookiesAcceptAndReturn.CheckedChanged += new System.EventHandler(this.checkBoxCookiesAcceptAndReturn_CheckedChanged);
      // 
      // checkBoxCookiesImportFromIE
      // 
      this.checkBoxCookiesImportFromIE.Location = new System.Drawing.Point(66, 78);
      this.checkBoxCookiesImportFromIE.Name = "checkBoxCookiesImportFromIE";
      this.checkBoxCookiesImportFromIE.Size = new System.Drawing.Size(420, 20);
      this.checkBoxCookiesImportFromIE.TabIndex = 3;
      this.checkBoxCookiesImportFromIE.Text = "Import the cookies of Internet Explorer";
      // 
      // checkBoxCookiesCustom
      // 
      this.checkBoxCookiesCustom.Location = new System.Drawing.Point(66, 102);
      this.checkBoxCookiesCustom.Name = "checkBoxCookiesCustom";
      this.checkBoxCookiesCustom.Size = new System.Drawing.Size(420, 20);
      this.checkBoxCookiesCustom.TabIndex = 4;
      this.checkBoxCookiesCustom.Text = "Use these custom cookies:";
      this.checkBoxCookiesCustom.CheckedChanged += new System.EventHandler(this.checkBoxCookiesCustom_CheckedChanged);
      // 
      // listViewCookiesCustom
      // 
      this.listViewCookiesCustom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeaderName,
        this.columnHeaderValue,
        this.columnHeaderDomain,
        this.columnHeaderPath});
      this.listViewCookiesCustom.FullRowSelect = true;
      this.listViewCookiesCustom.HideSelection = false;
      this.listViewCookiesCustom.Location = new System.Drawing.Point(66, 126);
      this.listViewCookiesCustom.MultiSelect = false;
      this.listViewCookiesCustom.Name = "listViewCookiesCustom";
      this.listViewCookiesCustom.Size = new System.Drawing.Size(420, 190);
      this.listViewCookiesCustom.TabIndex = 5;
      this.listViewCookiesCustom.View = System.Windows.Forms.View.Details;
      // 
      // columnHeaderName
      // 
      this.columnHeaderName.Text = "Name";
      this.columnHeaderName.Width = 100;
      // 
      // columnHeaderValue
      // 
      this.columnHeaderValue.Text = "Value";
      this.columnHeaderValue.Width = 120;
      // 
      // columnHeaderDomain
      // 
      this.columnHeaderDomain.Text = "Domain";
      this.columnHeaderDomain.Width = 120;
      // 
      // columnHeaderPath
      // 
      this.columnHeaderPath.Text = "Path";
      this.columnHeaderPath.Width = 76;
      // 
      // buttonCookiesAdd
      // 
      this.buttonCookiesAdd.Location = new System.Drawing.Point(249, 324);
      this.buttonCookiesAdd.Name = "buttonCookiesAdd";
      this.buttonCookiesAdd.Size = new System.Drawing.Size(75, 23);
      this.buttonCookiesAdd.TabIndex = 6;
      this.buttonCookiesAdd.Text = "Add...";
      this.buttonCookiesAdd.Click += new System.EventHandler(this.buttonCookiesAdd_Click);
      // 
      // buttonCookiesEdit
      // 
      this.buttonCookiesEdit.Location = new System.Drawing.Point(330, 324);
      this.buttonCookiesEdit.Name = "buttonCookiesEdit";
      this.buttonCookiesEdit.Size = new System.Drawing.Size(75, 23);
      this.buttonCookiesEdit.TabIndex = 7;
      this.buttonCookiesEdit.Text = "Edit...";
      this.buttonCookiesEdit.Click += new System.EventHandler(this.buttonCookiesEdit_Click);
      // 
      // buttonCookiesRemove
      // 
      this.buttonCookiesRemove.Location = new System.Drawing.Point(411, 324);
      this.buttonCookiesRemove.Name = "buttonCookiesRemove";
      this.buttonCookiesRemove.Size = new System.Drawing.Size(75, 23);
      this.buttonCookiesRemove.TabIndex = 8;
      this.buttonCookiesRemove.Text = "Remove";
      this.buttonCookiesRemove.Click += new System.EventHandler(this.buttonCookiesRemove_Click);
      // 
      // NewProjectPreferenceStepForm
      // 
      this.Controls.Add(this.tabControlPreferences);
      this.Name = "NewProjectPreferenceStepForm";
      this.Size = new System.Drawing.Size(520, 400);
      this.tabControlPreferences.ResumeLayout(false);
      this.tabPageSave.ResumeLayout(false);
      this.groupBoxSaveDirectory.ResumeLayout(false);
      this.groupBoxSaveDirectory.PerformLayout();
      this.groupBoxTmpDirectory.ResumeLayout(false);
      this.groupBoxTmpDirectory.PerformLayout();
      this.groupBoxSaveMethod.ResumeLayout(false);
      this.groupBoxFileNamePollutionControl.ResumeLayout(false);
      this.tabPageParser.ResumeLayout(false);
      this.groupBoxThreadPriority.ResumeLayout(false);
      this.groupBoxParserConnection.ResumeLayout(false);
      this.groupBoxParserConnection.PerformLayout();
      this.groupBoxParserReferences.ResumeLayout(false);
      this.groupBoxParserReferences.PerformLayout();
      this.groupBoxParserExploration.ResumeLayout(false);
      this.tabPageDownloader.ResumeLayout(false);
      this.groupBoxDownloaderPriority.ResumeLayout(false);
      this.groupBoxConnection.ResumeLayout(false);
      this.groupBoxDownloaderConnectionSettings.ResumeLayout(false);
      this.groupBoxDownloaderConnectionSettings.PerformLayout();
      this.tabPagePrivacy.ResumeLayout(false);
      this.groupBoxPasswordProtection.ResumeLayout(false);
      this.groupBoxPasswordProtection.PerformLayout();
      this.tabPageCookies.ResumeLayout(false);
      this.groupBoxCookies.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveDir)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTmpDir)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveMethod)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveFileNamePolluction)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxParserPriority)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxParserConnectionSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxParserReferences)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxParserExploration)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownloaderPriority)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownloaderConnection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarDownloadConnections)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownloaderConnectionSettings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrivacy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCookies)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
