/*
 * A wizard step that edits a project's Preferences object across tabs for saving, parsing,
 * downloading, privacy and cookies. Construction builds the controls, puts a default save
 * directory in its text box, then copies the model into the controls through the load methods,
 * which replace that default whenever a model is present. When the wizard advances,
 * nextButtonActionPerformed runs updatePreferencesFromView, which writes each section back into
 * the same object. Each update method handles its own bad input by showing a warning, switching to
 * the right tab, focusing the field and rethrowing, so the caller only sees false. Sections
 * written before a failure keep their new values.
 */
namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View {
  using System;
  using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Threading;
  using System.IO;
  using System.Net;

  using Velrinia.Utility.Windows; //For the control-theme;
  using Velrinia.Utility.Data;
  using Velrinia.Utility;

  using Velrinia.WebSpider;
  
  
  public partial class NewProjectPreferenceStepForm : System.Windows.Forms.UserControl, INewProjectStepForm {


    public const string MSG_INVALID_SAVE_DIRECTORY = "Enter a valid save directory to continue.";
    public const string MSG_INVALID_TEMPORARY_DIRECTORY = "Enter a valid temporary directory to continue.";
    public const string MSG_INVALID_DOWNLOADER_CONNECTION_SETTINGS = "Enter NUMERIC values into the connection-settings textfields of the downloaders.";
    public const string MSG_INVALID_PARSER_CONNECTION_SETTINGS = "Enter NUMERIC values into the connection-settings textfields of the parser.";
    public const string MSG_INVALID_PARSER_FILE_EXTENSION_REFERENCE = "Enter at least one file extension into the file-extension textfield of the parser.";
    public const string MSG_PRIVACY_PASSWORD_FAIL_TO_MATCH = "The passwords failed to match.  Enter them again."; 

    /// <summary>
    /// Maps combo-box indices to thread priorities, Lowest at 0 through Highest at 4. The load
    /// methods search this array for a priority, and the update methods use the selected index
    /// directly, so the combo items must follow this order.
    /// </summary>
    public System.Threading.ThreadPriority[] THREAD_PRIORITY_STATES = new System.Threading.ThreadPriority[]{
      ThreadPriority.Lowest,ThreadPriority.BelowNormal,ThreadPriority.Normal,ThreadPriority.AboveNormal,ThreadPriority.Highest};
    private System.Windows.Forms.TabControl tabControlPreferences;
    private System.Windows.Forms.TabPage tabPageSave;
    private System.Windows.Forms.RadioButton radioButtonFNPCKeepNew;
    private System.Windows.Forms.RadioButton radioButtonFNPCKeepOld;
    private System.Windows.Forms.RadioButton radioButtonFNPCKeepAll;
    private System.Windows.Forms.GroupBox groupBoxSaveMethod;
    private System.Windows.Forms.RadioButton radioButtonSaveMethodByExtensions;
    private System.Windows.Forms.RadioButton radioButtonSaveMethodByURLs;
    private System.Windows.Forms.RadioButton radioButtonSaveMethodAllInOne;
    private System.Windows.Forms.GroupBox groupBoxSaveDirectory;
    private System.Windows.Forms.Button buttonSaveDirectoryBrowse;
    private System.Windows.Forms.TextBox textBoxSaveDirectory;
    private System.Windows.Forms.TabPage tabPageParser;
    private System.Windows.Forms.GroupBox groupBoxParserReferences;
    private System.Windows.Forms.Button buttonParserLinkTagCollection;
    private System.Windows.Forms.Label labelPageTagCollectInfo;
    private System.Windows.Forms.GroupBox groupBoxParserConnection;
    private System.Windows.Forms.TextBox textBoxParserPause;
    private System.Windows.Forms.Label labelParserPause;
    private System.Windows.Forms.TextBox textBoxParserRetries;
    private System.Windows.Forms.Label labelParserRetries;
    private System.Windows.Forms.TextBox textBoxParserTimeout;
    private System.Windows.Forms.Label labelParserTimeout;
    private System.Windows.Forms.Label labelParserConnectionSettings;
    private System.Windows.Forms.GroupBox groupBoxThreadPriority;
    private System.Windows.Forms.Label labelPagePriorityMsg;
    private System.Windows.Forms.TabPage tabPageDownloader;
    private System.Windows.Forms.GroupBox groupBoxDownloaderConnectionSettings;
    private System.Windows.Forms.TextBox textBoxDownloaderPause;
    private System.Windows.Forms.Label labelDownloaderPause;
    private System.Windows.Forms.TextBox textBoxDownloaderRetries;
    private System.Windows.Forms.Label labelDownloaderRetries;
    private System.Windows.Forms.TextBox textBoxDownloaderTimeout;
    private System.Windows.Forms.Label labelDownloaderTimeout;
    private System.Windows.Forms.Label labelDownloaderConnectionSettings;
    private System.Windows.Forms.GroupBox groupBoxConnection;
    private System.Windows.Forms.Label labelConnectionMsg;
    private System.Windows.Forms.TrackBar trackBarDownloadConnections;
    private System.Windows.Forms.Label labelDownloadConnections;
    private System.Windows.Forms.Label labelDownloadConnectionNumber;
    private System.Windows.Forms.Label labelDownloadPriorities;
    private System.Windows.Forms.TabPage tabPagePrivacy;
    private System.Windows.Forms.GroupBox groupBoxPasswordProtection;
    private System.Windows.Forms.TextBox textBoxPasswordHint;
    private System.Windows.Forms.TextBox textBoxPasswordConfirm;
    private System.Windows.Forms.TextBox textBoxPassword;
    private System.Windows.Forms.Label labelPasswordHintInfo;
    private System.Windows.Forms.Label labelHint;
    private System.Windows.Forms.Label labelConfirm;
    private System.Windows.Forms.Label labelPassword;
    private System.Windows.Forms.Label labelPasswordProtectionInfo;
    private System.Windows.Forms.Label labelParserFileExtRef;
    private System.Windows.Forms.TextBox textBoxParserFileExtRef;
    private System.Windows.Forms.GroupBox groupBoxTmpDirectory;
    private System.Windows.Forms.TextBox textBoxTemporaryDirectory;
    private System.Windows.Forms.Button buttonTemporaryDirectoryBrowse;
    private System.Windows.Forms.RadioButton radioButtonTmpDirAsSaveDir;
    private System.Windows.Forms.RadioButton radioButtonTmpDirSelfSpecify;
    private System.Windows.Forms.GroupBox groupBoxFileNamePollutionControl;
    private System.Windows.Forms.PictureBox pictureBoxSaveDir;
    private System.Windows.Forms.PictureBox pictureBoxTmpDir;
    private System.Windows.Forms.PictureBox pictureBoxParserPriority;
    private System.Windows.Forms.PictureBox pictureBoxParserConnectionSettings;
    private System.Windows.Forms.PictureBox pictureBoxParserReferences;
    private System.Windows.Forms.PictureBox pictureBoxDownloaderPriority;
    private System.Windows.Forms.PictureBox pictureBoxDownloaderConnectionSettings;
    private System.Windows.Forms.PictureBox pictureBoxPrivacy;
    private System.Windows.Forms.Button buttonParserFileExtCollectionDefault;
    private System.Windows.Forms.RadioButton radioButtonPreserveDirectoryStructure;
    private System.Windows.Forms.TabPage tabPageCookies;
    private System.Windows.Forms.GroupBox groupBoxCookies;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ColumnHeader columnHeaderName;
    private System.Windows.Forms.ColumnHeader columnHeaderValue;
    private System.Windows.Forms.ColumnHeader columnHeaderDomain;
    private System.Windows.Forms.ColumnHeader columnHeaderPath;
    private System.Windows.Forms.ListView listViewCookiesCustom;
    private System.Windows.Forms.CheckBox checkBoxCookiesCustom;
    private System.Windows.Forms.CheckBox checkBoxCookiesImportFromIE;
    private System.Windows.Forms.CheckBox checkBoxCookiesAcceptAndReturn;
    private System.Windows.Forms.Button buttonCookiesAdd;
    private System.Windows.Forms.Button buttonCookiesEdit;
    private System.Windows.Forms.Button buttonCookiesRemove;
    private System.Windows.Forms.GroupBox groupBoxDownloaderPriority;
    private System.Windows.Forms.ComboBox comboBoxParserPriority;
    private System.Windows.Forms.GroupBox groupBoxParserExploration;
    private System.Windows.Forms.CheckBox checkBoxParserProcessScriptAndEventCodes;
    private System.Windows.Forms.ComboBox comboBoxDownloaderPriority;
    private System.Windows.Forms.PictureBox pictureBoxDownloaderConnection;
    private System.Windows.Forms.PictureBox pictureBoxSaveMethod;
    private System.Windows.Forms.PictureBox pictureBoxSaveFileNamePolluction;
    private System.Windows.Forms.PictureBox pictureBoxParserExploration;
    private System.Windows.Forms.PictureBox pictureBoxCookies;
    

    /// <summary>
    /// The model this control edits in place. It is the same object held by the application or
    /// project context given to the constructor.
    /// </summary>
    private Preferences preferences;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Edits the application context's preferences object directly rather than a copy.
    /// </summary>
    public NewProjectPreferenceStepForm(Velrinia.Application.InternetSpiderDownload.UserInterface.Model.ApplicationContext appContext)
    {
      this.preferences = appContext.preferences;
      initAll();
    }
    

    public NewProjectPreferenceStepForm(Velrinia.WebSpider.ProjectContext projectContext)
    {
      this.preferences = projectContext.preferences;
      initAll(); 
    }
    

    /// <summary>
    /// InitializeComponent must run first because every later step touches controls. The default
    /// save directory is set before loading, so it survives only when there is no model. The style
    /// is applied last, over the finished controls.
    /// </summary>
    protected void initAll(){
      InitializeComponent();
      setDefaultSaveDirectory();
      loadPreferences();

      WinXPControlStyle.apply(this.Controls); //Applying the xp-style of the windows form-controls; 
    }
    
    

    protected override void Dispose( bool disposing ) {
      if( disposing ){
        if(components != null){
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
 
    
    
    /// <summary>
    /// Releases the control by calling Dispose(true).
    /// </summary>
    public void dispose(){
      this.Dispose(true);
    }




 /// <summary>
 /// Always returns the save-directory box, whichever tab is shown.
 /// </summary>
 public Control getActiveControl(){
   return textBoxSaveDirectory;
 }
    //INFO END---->
    //------------------------------------>load preference graphical from model --------> START

    //load-abstract-model--->
    protected void loadSavePreference(SavePreference sp){
      // Save-method codes: 0 all in one, 1 by URLs, 2 by extensions, 3 preserve directory
      // structure. getSaveMethod uses the same codes. Any other value leaves the radio buttons as
      // they are.
      switch(sp.saveMethod){
        case 0:
          this.radioButtonSaveMethodAllInOne.Checked = true;
          break;
        case 1:
          this.radioButtonSaveMethodByURLs.Checked = true;
          break;
        case 2:
          this.radioButtonSaveMethodByExtensions.Checked = true;
          break;
        case 3:
          this.radioButtonPreserveDirectoryStructure.Checked = true;
          break;
      }
      this.textBoxSaveDirectory.Text = sp.saveDirectory;
      
      // A temporary directory equal to the save directory is shown as the "same as save directory"
      // choice, with the temporary field and its browse button disabled. In that case the
      // temporary text box is not filled.
      if(sp.tmpDirectory.Equals(sp.saveDirectory)){
        this.radioButtonTmpDirAsSaveDir.Checked = true;
        this.textBoxTemporaryDirectory.Enabled = false;
        this.buttonTemporaryDirectoryBrowse.Enabled = false;
      }else{
        this.radioButtonTmpDirSelfSpecify.Checked = true;
        this.textBoxTemporaryDirectory.Enabled = true;
        this.buttonTemporaryDirectoryBrowse.Enabled = true;
        this.textBoxTemporaryDirectory.Text = sp.tmpDirectory;
      }

      // Codes: 0 keep all, 1 keep old, 2 keep new, matching getSaveFileNamePollutionControlMethod.
      // Unknown codes change nothing.
      switch(sp.fileNamePollutionControlMethod){
        default:
          break;
        case 0:
          this.radioButtonFNPCKeepAll.Checked = true;
          break;
        case 2:
          this.radioButtonFNPCKeepNew.Checked = true;
          break;
        case 1:
          this.radioButtonFNPCKeepOld.Checked = true;
          break;
      }

    }
    
    
    

    protected void loadDownloadPreference(DownloadPreference dp){
      // The track bar throws if the stored connection count lies outside its minimum and maximum.
      this.trackBarDownloadConnections.Value = dp.connectionNumber;
      this.labelDownloadConnectionNumber.Text = dp.connectionNumber.ToString();
      
      int i = 0;
      // Linear search for the stored priority. ThreadPriority has exactly these five values, so
      // any valid value is found. For example, Normal stops at index 2.
      for(;THREAD_PRIORITY_STATES[i]!=dp.threadPriority;i++);
      this.comboBoxDownloaderPriority.SelectedIndex = i;
      
      this.textBoxDownloaderTimeout.Text = dp.connectionTimeoutSec.ToString();
      this.textBoxDownloaderRetries.Text = dp.connectionRetries.ToString();
      this.textBoxDownloaderPause.Text  = dp.connectionPauseSec.ToString();
    }
    
    
    

    protected void loadParsingPreference(ParsingPreference pp){
      int i = 0;
      for(;THREAD_PRIORITY_STATES[i]!=pp.threadPriority;i++);
      this.comboBoxParserPriority.SelectedIndex = i;
      
      this.textBoxParserTimeout.Text = pp.connectionTimeoutSec.ToString();
      this.textBoxParserRetries.Text = pp.connectionRetries.ToString();
      this.textBoxParserPause.Text  = pp.connectionPauseSec.ToString();
      
      this.checkBoxParserProcessScriptAndEventCodes.Checked = pp.shouldParseScripts;
      // Joins the stored extensions into one editable string. updateParsingPreferenceFromView
      // splits it back with the matching helper.
      this.textBoxParserFileExtRef.Text = NewProjectDownloadFilterStepForm.getFileExtensionString(pp.pageInfo.getFileExtensions());
    }
    
    
    
    

    /// <summary>
    /// Without an authentication there is no password, so all three fields are cleared.
    /// </summary>
    protected void loadPrivacyPreference(PrivacyPreference pp){
      // No authentication means no password, so the password fields are emptied.
      if(pp.projectAuthentication == null){
        this.textBoxPassword.Text = this.textBoxPasswordConfirm.Text = this.textBoxPasswordHint.Text = "";
        return;
      }
      //INFO: Decrypt the password.
      // Then add them to the textBoxes.;
      if(pp.projectAuthentication.getIsEncrypted()){
        // Only an encrypted authentication is decrypted before its password is read into both
        // password fields.
        pp.projectAuthentication.decrypt();
      }
      
      this.textBoxPassword.Text = pp.projectAuthentication.getPassword();
      this.textBoxPasswordConfirm.Text = pp.projectAuthentication.getPassword();
      this.textBoxPasswordHint.Text = pp.projectAuthentication.hint;
    }

    /// <summary>
    /// Unlike the other load methods, this one reads the cookie preference from the preferences'
    /// object warehouse instead of taking a parameter.
    /// </summary>
    protected void loadCookiePreference(){
      if(this.preferences == null){
        return;
      }
      
      CookiePreference cp = this.preferences.getCookiePreference();
      if(cp == null){
        // A model without a cookie entry gets a fresh CookiePreference. It is then fetched again
        // below, so cp is never null past this point.
        this.preferences.createObjectWarehouseObject(Preferences.OBJECT_WAREHOUSE_OBJECT_ID_ENUM.COOKIE_PREFERENCE);
      } 
      cp = this.preferences.getCookiePreference();
      this.checkBoxCookiesAcceptAndReturn.Checked = cp.shouldAcceptAndReturnCookies;
      this.checkBoxCookiesImportFromIE.Checked = cp.shouldImportInternetExplorerCookies;
      this.checkBoxCookiesCustom.Checked = cp.shouldUseCustomCookies;

      // Cleared first so that reloading the model does not duplicate rows.
      this.listViewCookiesCustom.Items.Clear();
      if(cp.customCookies != null){
        //Adding all custom Cookies into the listView;
        for(int i=0;i<cp.customCookies.Length;i++){
          this.addCustomCookie(cp.customCookies[i]);  
        }
      }

      //Updating the state of enablingnes on the checkboxes;
      this.checkBoxCookiesAcceptAndReturn_CheckedChanged(null,null);
      // Setting Checked to its current value raises no event, so the enabled states are recomputed
      // here directly. The accept handler also calls the custom handler, so the custom handler
      // runs twice.
      this.checkBoxCookiesCustom_CheckedChanged(null,null);
    }


    
    

    /// <summary>
    /// Loads each section in turn. With no model, the controls keep their designer defaults and the
    /// default save directory.
    /// </summary>
    protected void loadPreferences(){ //REF: It transforms the model into the view-state;
      if(this.preferences == null){
        return;
      }
      this.loadSavePreference(this.preferences.savePreference);
      this.loadDownloadPreference(this.preferences.downloadPreference);
      this.loadParsingPreference(this.preferences.parsingPreference);
      this.loadPrivacyPreference(this.preferences.privacyPreference);
      this.loadCookiePreference();
    }



 //INFO END---->
    //------------------------------------>load preference graphical from model --------> END

 public static bool setSaveDirectory(string dir, SavePreference savePref, UserControl control){
   // Static helper. It creates the directory if it is missing and stores it as the save directory.
   // A temporary directory that equalled the old save directory moves with it: with save = tmp =
   // D1, setting D2 makes both D2. Any exception, for example from an invalid path, shows a
   // warning and returns false, leaving the model unchanged.
   try{
     if(!Directory.Exists(dir)){
       Directory.CreateDirectory(dir);
     }
     // A temporary directory kept the same as the save directory moves with it.
     if(savePref.tmpDirectory.Equals(savePref.saveDirectory)){
       savePref.tmpDirectory = dir;
     }
     savePref.saveDirectory = dir;
     return true;
    }catch(Exception){
     MessageBox.Show(control,MSG_INVALID_SAVE_DIRECTORY,NewProjectCreatorForm.getTopMostParent(control).Text,MessageBoxButtons.OK, MessageBoxIcon.Warning);
     return false;
   }
 }


 /// <summary>
 /// Creating the directory is a side effect of reading it. An empty or invalid path makes
 /// CreateDirectory throw, and updateSavePreferenceFromView catches that.
 /// </summary>
 public string getSaveDiretory(){
   if(!Directory.Exists(this.textBoxSaveDirectory.Text)){
     Directory.CreateDirectory(this.textBoxSaveDirectory.Text);
   }
   return this.textBoxSaveDirectory.Text;
 }



 /// <summary>
 /// In "same as save directory" mode this returns the save text without touching the disk.
 /// Otherwise it creates the typed directory if needed.
 /// </summary>
 public string getTemporaryDirectory(){
   if(this.radioButtonTmpDirAsSaveDir.Checked){
     return this.textBoxSaveDirectory.Text;
   }else{
     if(!Directory.Exists(this.textBoxTemporaryDirectory.Text)){
       Directory.CreateDirectory(this.textBoxTemporaryDirectory.Text);
     }
     
     return this.textBoxTemporaryDirectory.Text;
   }
 }
 


 /// <summary>
 /// Preserve-structure (3) is the fallback when none of the first three buttons is checked.
 /// </summary>
 public int getSaveMethod(){
   if(this.radioButtonSaveMethodAllInOne.Checked){
     return 0;
   }else if(this.radioButtonSaveMethodByURLs.Checked){
     return 1;
   }else if(this.radioButtonSaveMethodByExtensions.Checked){
     return 2;
   }else{
     return 3;
   }
 }

 /// <summary>
 /// Keep-old (1) is the fallback when neither keep-all nor keep-new is checked.
 /// </summary>
 public int getSaveFileNamePollutionControlMethod(){
   if(this.radioButtonFNPCKeepAll.Checked){
     return 0;
   }else if(this.radioButtonFNPCKeepNew.Checked){
     return 2;
   }else{
     return 1;
   }
 }

 

 public void setDefaultSaveDirectory(){
   // The working directory plus \Downloads, e.g. C:\App gives C:\App\Downloads. The directory is
   // only created later, by getSaveDiretory.
   this.textBoxSaveDirectory.Text = Directory.GetCurrentDirectory().ToString()+"\\Downloads";
 }
 

 public TabControl getPreferenceTabControl(){
   return this.tabControlPreferences;
 }



 private void trackBarDownloadConnections_Scroll(object sender, System.EventArgs e)
 {
   // Keeps the number label in step with the track bar while it is dragged.
   this.labelDownloadConnectionNumber.Text = this.trackBarDownloadConnections.Value.ToString();
 }

 private void buttonSaveDirectoryBrowse_Click(object sender, System.EventArgs e)
 {
   String s = BrowseForFolder.browse();
   // A null result from the folder dialog leaves the current text unchanged.
   if(s!=null){
     this.textBoxSaveDirectory.Text = s;
   }
 }






    //------------------------------------>update model FROM VIEW --------> START
    
    protected void updateSavePreferenceFromView(Velrinia.WebSpider.SavePreference sp){
      //SAVE-DIRECTORY;
      string errorMessage = MSG_INVALID_SAVE_DIRECTORY;
      // errorMessage and errorControl are advanced before each risky step, so the catch names the
      // field that failed. A failure in getSaveDiretory reports the save directory. A failure
      // after the switch reports the temporary directory, and by then the new save directory is
      // already stored in sp.
      Control errorControl = this.textBoxSaveDirectory;
      try{
        sp.saveDirectory        = this.getSaveDiretory();
        errorMessage            = MSG_INVALID_TEMPORARY_DIRECTORY;
        errorControl            = this.textBoxTemporaryDirectory;
        sp.tmpDirectory         = this.getTemporaryDirectory();
      }catch(Exception e){
        this.tabControlPreferences.SelectedTab = this.tabPageSave;
        MessageBox.Show(this, errorMessage, NewProjectCreatorForm.getTopMostParent(this).Text,MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.ActiveControl = errorControl;
        // Rethrown so updatePreferencesFromView stops before touching the later sections.
        throw e;
      }
      
      //Save-Method;
      sp.saveMethod           = this.getSaveMethod();

      //File-name pollution control;
      sp.fileNamePollutionControlMethod = this.getSaveFileNamePollutionControlMethod();
    }
    
    
    

    protected void updateDownloadPreferenceFromView(DownloadPreference dp){
      //Connection-Number from trackbar;
      dp.connectionNumber = this.trackBarDownloadConnections.Value;
      
      //Combo-box:
      if(this.comboBoxDownloaderPriority.SelectedIndex!=-1){
        dp.threadPriority = this.THREAD_PRIORITY_STATES[this.comboBoxDownloaderPriority.SelectedIndex];
      }
      
      //Connection-Settings from text-fields
      Control errorControl = this.textBoxDownloaderTimeout;
      try{
        int temp  = int.Parse(this.textBoxDownloaderTimeout.Text);
        dp.connectionTimeoutSec       = temp;
        errorControl                  = this.textBoxDownloaderRetries;
        temp  = int.Parse(this.textBoxDownloaderRetries.Text);
        dp.connectionRetries          = temp;
        errorControl                  = this.textBoxDownloaderPause;
        temp  = int.Parse(this.textBoxDownloaderPause.Text);
        dp.connectionPauseSec         = temp;
      }catch(Exception e){
        this.tabControlPreferences.SelectedTab = this.tabPageDownloader;
        MessageBox.Show(this,MSG_INVALID_DOWNLOADER_CONNECTION_SETTINGS, NewProjectCreatorForm.getTopMostParent(this).Text,MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.ActiveControl = errorControl;
        throw e;
      }
    }

    
    

    protected void updateParsingPreferenceFromView(ParsingPreference pp){
      //Updating the thread prioriry;
      if(this.comboBoxParserPriority.SelectedIndex!=-1){
        pp.threadPriority = this.THREAD_PRIORITY_STATES[this.comboBoxParserPriority.SelectedIndex];
      }
      
      //Connection-Settings from text-fields
      Control errorControl = this.textBoxParserTimeout;
      try{
        int temp  = int.Parse(this.textBoxParserTimeout.Text);
        pp.connectionTimeoutSec       = temp;
        errorControl                  = this.textBoxParserRetries;
        temp  = int.Parse(this.textBoxParserRetries.Text);
        pp.connectionRetries          = temp;
        errorControl                  = this.textBoxParserPause;
        temp  = int.Parse(this.textBoxParserPause.Text);
        pp.connectionPauseSec         = temp;
      }catch(Exception e){
        this.tabControlPreferences.SelectedTab = this.tabPageParser;
        MessageBox.Show(this,MSG_INVALID_PARSER_CONNECTION_SETTINGS, NewProjectCreatorForm.getTopMostParent(this).Text,MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.ActiveControl = errorControl;
        throw e;
      }
      
      //Updating scripts;
      pp.shouldParseScripts = this.checkBoxParserProcessScriptAndEventCodes.Checked;
      
      //Updating the fileExtensionList;
      if(textBoxParserFileExtRef.Text.Trim().Equals("")){
        this.tabControlPreferences.SelectedTab = this.tabPageParser;
        MessageBox.Show(this,MSG_INVALID_PARSER_FILE_EXTENSION_REFERENCE, NewProjectCreatorForm.getTopMostParent(this).Text,MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.ActiveControl = this.textBoxParserFileExtRef;
        throw new Exception("Invalid Parser File Extension Exception");
      }
      pp.pageInfo.setFileExtensions( NewProjectDownloadFilterStepForm.getFileExtensionStringArray(this.textBoxParserFileExtRef.Text));
    }
    
    
    

    protected void updatePrivacyPreferenceFromView(PrivacyPreference pp){
      string pass;
      // Both fields blank after trimming means no protection, and any existing authentication is
      // dropped. If only one field is blank, the code falls through to the match check below and
      // is rejected.
      if((pass = this.textBoxPassword.Text.Trim()).Equals("")&&this.textBoxPasswordConfirm.Text.Trim().Equals("")){
        pp.projectAuthentication = null;
        return;
      }
      if(pass.Equals(this.textBoxPasswordConfirm.Text.Trim())){
        //Overwriting the old authentication instance;
        pp.projectAuthentication = new Authentication("",pass, this.textBoxPasswordHint.Text.Trim());
      }else{
        this.tabControlPreferences.SelectedTab = this.tabPagePrivacy;
        MessageBox.Show(this,MSG_PRIVACY_PASSWORD_FAIL_TO_MATCH, NewProjectCreatorForm.getTopMostParent(this).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        // Both password fields are emptied on a mismatch, so the user must type them again. The
        // hint is kept.
        this.textBoxPassword.Text= "";
        this.textBoxPasswordConfirm.Text ="";
        ActiveControl = this.textBoxPassword;
        throw new Exception("The passwords failed to match.");
      }
    }

    public void updateCookiePreferenceFromView(CookiePreference cp){

      //Flags;
      cp.shouldAcceptAndReturnCookies = this.checkBoxCookiesAcceptAndReturn.Checked;
      cp.shouldImportInternetExplorerCookies = this.checkBoxCookiesImportFromIE.Checked;
      cp.shouldUseCustomCookies = this.checkBoxCookiesCustom.Checked;

      // Each row's Tag holds the Cookie that addCustomCookie attached. An empty list is stored as
      // null, which loadCookiePreference treats as "no custom cookies".
      if(this.listViewCookiesCustom.Items.Count != 0){
        cp.customCookies = new Cookie[this.listViewCookiesCustom.Items.Count];
        for(int i=0;i<this.listViewCookiesCustom.Items.Count;i++){
          cp.customCookies[i] = (Cookie) this.listViewCookiesCustom.Items[i].Tag;
        }
      }else{
        cp.customCookies = null;
      }
    }


    
    /// <summary>
    /// Sections are written in the order save, parsing, download, privacy, cookies. The first
    /// failure stops the rest, but earlier sections keep their new values. The save section sits
    /// outside the try block, yet it propagates exceptions the same way.
    /// </summary>
    public void updatePreferencesFromView(){
      Preferences newPref = this.preferences;
      this.updateSavePreferenceFromView(newPref.savePreference);
      try{
        this.updateParsingPreferenceFromView(newPref.parsingPreference);
        this.updateDownloadPreferenceFromView(newPref.downloadPreference);
        this.updatePrivacyPreferenceFromView(newPref.privacyPreference);
        this.updateCookiePreferenceFromView(newPref.getCookiePreference());
      }catch(Exception e){
        throw e;//The error-handling has already been done in the prev. methods;
      }
    }
    //------------------------------------>update model FROM VIEW --------> END



    public string getStepInfo(){
      return "Select the Project Configuration";
    }


    public string getStepInfoExtra(){
      return "How would you like to configure this project?";
    }


    /// <summary>
    /// Replaces every section of the shared model with fresh defaults. The controls show the change
    /// only after loadReferredModel.
    /// </summary>
    public void resetReferredModel(){
      this.preferences.resetDefaults();
    }

    public void loadReferredModel(){
      this.loadPreferences();
    }


    public bool updateProperties(){
      return this.nextButtonActionPerformed();
    }

    /// <summary>
    /// Any exception turns into false, including one for which no message was shown.
    /// </summary>
    public bool nextButtonActionPerformed(){
      try{
        this.updatePreferencesFromView();
      }catch(Exception){//The error-handling is already done...
        return false;
      }
      return true;
    }

    private void buttonParserLinkTagCollection_Click(object sender, System.EventArgs e)
    {
      // The dialog receives the model's collection object itself, not a copy.
      LinkTagCollectionForm f = new LinkTagCollectionForm(this.preferences.parsingPreference.linkTagCollection);
      f.ShowDialog(this);
      f.Dispose();
    }

    private void buttonTemporaryDirectoryBrowse_Click(object sender, System.EventArgs e)
    {
      String s = BrowseForFolder.browse();
      if(s!=null){
        this.textBoxTemporaryDirectory.Text = s;
      }
    }

    private void radioButtonTmpDirAsSaveDir_CheckedChanged(object sender, System.EventArgs e)
    {
      // The temporary field and its browse button are usable only when a separate temporary
      // directory is chosen.
      if(this.radioButtonTmpDirAsSaveDir.Checked){
        this.textBoxTemporaryDirectory.Enabled = false;
        this.buttonTemporaryDirectoryBrowse.Enabled = false;
      }else{
        this.textBoxTemporaryDirectory.Enabled = true;
        this.buttonTemporaryDirectoryBrowse.Enabled = true;
      }
    }

    private void buttonParserFileExtCollectionDefault_Click(object sender, System.EventArgs e)
    {
      // Replaces the typed list with the defaults from PageInfo, formatted with the same helper
      // used when loading.
      this.textBoxParserFileExtRef.Text = NewProjectDownloadFilterStepForm.getFileExtensionString(Velrinia.WebSpider.PageInfo.getDefaultFileExtensions());
    }

    private void checkBoxCookiesCustom_CheckedChanged(object sender, System.EventArgs e){
      // The custom-cookie list and its buttons are usable only when both custom cookies and
      // accept-and-return are checked.
      this.listViewCookiesCustom.Enabled = (this.checkBoxCookiesCustom.Checked) && (this.checkBoxCookiesAcceptAndReturn.Checked);
      this.buttonCookiesAdd.Enabled = (this.checkBoxCookiesCustom.Checked) && (this.checkBoxCookiesAcceptAndReturn.Checked);
      this.buttonCookiesEdit.Enabled = (this.checkBoxCookiesCustom.Checked) && (this.checkBoxCookiesAcceptAndReturn.Checked);
      this.buttonCookiesRemove.Enabled = (this.checkBoxCookiesCustom.Checked) && (this.checkBoxCookiesAcceptAndReturn.Checked);
    }

    private void checkBoxCookiesAcceptAndReturn_CheckedChanged(object sender, System.EventArgs e){
      // Accept-and-return gates the other two options. The custom handler is then called to
      // cascade the change to the list and its buttons.
      this.checkBoxCookiesImportFromIE.Enabled = this.checkBoxCookiesAcceptAndReturn.Checked;
      this.checkBoxCookiesCustom.Enabled = this.checkBoxCookiesAcceptAndReturn.Checked;
      this.checkBoxCookiesCustom_CheckedChanged(null,null);
    }


    private void addCustomCookie(Cookie c){
        ListViewItem item = new ListViewItem(new string[]{c.Name,c.Value,c.Domain,c.Path});
        // The Tag keeps the Cookie itself, which updateCookiePreferenceFromView and the edit
        // handler read back.
        item.Tag = c;
        this.listViewCookiesCustom.Items.Add(item);  
    }

    private void buttonCookiesAdd_Click(object sender, System.EventArgs e){
      CookieForm cf = new CookieForm(null);
      // A row is added only when the dialog returns OK. The dialog is disposed in both cases.
      if(cf.ShowDialog(this)==DialogResult.OK){
        this.addCustomCookie(cf.getCookie());
      }
      cf.Hide();cf.Dispose();
    }

    private void buttonCookiesEdit_Click(object sender, System.EventArgs e){
      if(this.listViewCookiesCustom.SelectedItems.Count!=0){
        // Only the first selected row is edited. After OK, the row is refreshed from the same
        // Cookie object, so the edit relies on the form changing that object in place.
        ListViewItem item = this.listViewCookiesCustom.SelectedItems[0];
        Cookie c = (Cookie) item.Tag;
        CookieForm cf = new CookieForm(c);
        if(DialogResult.OK == cf.ShowDialog(this)){
          item.SubItems[0].Text = c.Name;
          item.SubItems[1].Text = c.Value;
          item.SubItems[2].Text = c.Domain;
          item.SubItems[3].Text = c.Path;
        }
        cf.Dispose();
      }
    }

    private void buttonCookiesRemove_Click(object sender, System.EventArgs e){
      if(this.listViewCookiesCustom.SelectedItems.Count!=0){
        // Only the first selected row is removed. With no selection nothing happens.
        this.listViewCookiesCustom.Items.Remove(this.listViewCookiesCustom.SelectedItems[0]);
      }
    }
  }
}
