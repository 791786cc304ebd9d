/*
 * Shows and edits the program-wide settings held in the main program's application context, on
 * general, favorites, proxy, memory and project-configuration tab pages. The constructor clones
 * the live context, fills every control from it through the load methods, and embeds a project
 * preference step form given the same context. On OK, setApplicationOptions writes each group back
 * into the live context in a fixed order, stops at the first group that fails validation and keeps
 * the dialog open. Cancel puts the saved clone back. A successful OK and a Cancel both ask the
 * main program to refresh its contexts and controllers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using Velrinia.WebSpider;
using static Velrinia.WebSpider.DownloadConstrains;
using Velrinia.Utility.Windows;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;


namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View 
{	
	public partial class ApplicationOptionForm : Form
	{
		/// <summary>
		/// Warning texts shown in a message box when the matching field fails validation; the
		/// dialog then stays open on the page that holds that field.
		/// </summary>
		public const string MSG_INVALID_AUTOSAVE_MINUTES 
			= "Enter a NUMERIC value into the autosave-minutes textfield to go on.\n\n" +
				"The value must be non-negative and greater than zero.";
		public const string MSG_INVALID_PROXY_SERVER_ADDRESS 
			= "Enter the address of your proxy server to go on.";
		public const string MSG_INVALID_PROXY_SERVER_PORT
			= "Enter the port number of your proxy server to go on.";
		public const string MSG_INVALID_FREE_SPACE_LIMIT_MB 
			= "Enter a NUMERIC value into the free-space-limit textfield to go on.\n\n" +
				"The value must be non-negative.";
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageFavorites;
		private System.Windows.Forms.TabPage tabPageProxy;
		private System.Windows.Forms.TabPage tabPageMemory;
		private System.Windows.Forms.TabPage tabPageConfiguration;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.GroupBox groupBoxAutomation;
		private System.Windows.Forms.CheckBox checkBoxAutoRunOpenedProject;
		private System.Windows.Forms.CheckBox checkBoxAutoExitOnCompletion;
		private System.Windows.Forms.CheckBox checkBoxAutoShutdownOnCompletion;
		private System.Windows.Forms.CheckBox checkBoxAutoSaveProject;
		private System.Windows.Forms.TextBox textBoxAutoSaveProjectMinutes;
		private System.Windows.Forms.Label labelMinutes;
		private System.Windows.Forms.GroupBox groupBoxPrivacy;
		private System.Windows.Forms.CheckBox checkBoxRecentProjectHistoryEnabled;
		private System.Windows.Forms.Button buttonClearRecentProjectHistory;
		private System.Windows.Forms.GroupBox groupBoxFavoriteURLs;
		private System.Windows.Forms.GroupBox groupBoxFavoriteFileTypes;
		private System.Windows.Forms.Label labelFavoriteURLHint;
		private System.Windows.Forms.TextBox textBoxFavoriteURLs;
		private System.Windows.Forms.Label labelFavoriteFileTypeHint;
		private System.Windows.Forms.GroupBox groupBoxProxyServer;
		private System.Windows.Forms.CheckBox checkBoxProxyServerEnabled;
		private System.Windows.Forms.Label labelProxyServerAddress;
		private System.Windows.Forms.Label labelProxyServerPort;
		private System.Windows.Forms.Label labelProxyServerColon;
		private System.Windows.Forms.Label labelProxyServerUserName;
		private System.Windows.Forms.Label labelProxyServerPassword;
		private System.Windows.Forms.Label labelProxyServerAuthentication;
		private System.Windows.Forms.TextBox textBoxProxyServerAddress;
		private System.Windows.Forms.TextBox textBoxProxyServerPort;
		private System.Windows.Forms.TextBox textBoxProxyServerUserName;
		private System.Windows.Forms.TextBox textBoxProxyServerPassword;
		private System.Windows.Forms.GroupBox groupBoxFreeMemoryLimit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxFreeMemoryLimit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelProjectConfigurationHint;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Main program whose live application context is read by the load methods and written by
		/// the set methods; it also supplies the menu bar and the contexts refreshed after OK or
		/// Cancel.
		/// </summary>
		private InternetSpiderDownload mainApp;
		/// <summary>
		/// Embedded step form placed on the configuration page; its nextButtonActionPerformed
		/// result is the last check in setApplicationOptions.
		/// </summary>
		private NewProjectPreferenceStepForm projectConfiguration;
		private System.Windows.Forms.Button buttonFavoriteFileTypeRemove;
		private System.Windows.Forms.Button buttonFavoriteFileTypeEdit;
		private System.Windows.Forms.Button buttonFavoriteFileTypeAdd;
		private System.Windows.Forms.ListView listViewFavoriteFileTypeAndSize;
		private System.Windows.Forms.ColumnHeader columnHeaderCategory;
		private System.Windows.Forms.ColumnHeader columnHeaderExtension;
		private System.Windows.Forms.ColumnHeader columnHeaderMinSize;
		private System.Windows.Forms.ColumnHeader columnHeaderMaxSize;
		private System.Windows.Forms.Button buttonFavoriteFileTypeDefaults;
		private System.Windows.Forms.PictureBox pictureBoxAutomation;
		private System.Windows.Forms.PictureBox pictureBoxPrivacy;
		private System.Windows.Forms.PictureBox pictureBoxFavoirteURLs;
		private System.Windows.Forms.PictureBox pictureBoxFavoriteFileTypes;
		private System.Windows.Forms.PictureBox pictureBoxFreeDiskSpace;
		private System.Windows.Forms.PictureBox pictureBoxProxyServer;
		private System.Windows.Forms.PictureBox pictureBoxProjConfig;
		/// <summary>
		/// Clone of the application context taken before any control is filled; Cancel installs it
		/// so values written by rejected OK attempts are dropped.
		/// </summary>
		private Velrinia.Application.InternetSpiderDownload.UserInterface.Model.ApplicationContext applicationContextSaved;

		public ApplicationOptionForm(InternetSpiderDownload mainApp)
		{
			this.mainApp = mainApp;
			// Cloned first, because the set methods write straight into the live option objects
			// and a rejected OK can leave some groups already changed.
			this.applicationContextSaved 
				= (Velrinia.Application.InternetSpiderDownload.UserInterface.Model.ApplicationContext)mainApp.getApplicationContext().Clone();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Text = "Internet Spider Download Options";
			// Must follow InitializeComponent, since the load methods fill controls that it
			// creates.
			loadApplicationOptions(mainApp);
			WinXPControlStyle.apply(Controls);
		}

		/// <summary>
		/// Callers can choose the starting page before showing the dialog; the three select methods
		/// only change the selected tab.
		/// </summary>
		public void selectMyFavoritesTabPage()
		{
			tabControl.SelectedTab = tabPageFavorites;
		}

		public void selectMemoryTabPage()
		{
			tabControl.SelectedTab = tabPageMemory;
		}

		public void selectProxyServerTabPage()
		{
			tabControl.SelectedTab = tabPageProxy;
		}
		
		public void loadGeneralOptions(InternetSpiderDownload mainApp)
		{
			GeneralOptions generalOptions
				= mainApp.getApplicationContext().generalOptions;

			this.checkBoxAutoRunOpenedProject.Checked 
				= generalOptions.autoRunOpenedProject;
			this.checkBoxAutoExitOnCompletion.Checked 
				= generalOptions.autoExitProgramOnCompletion;
			this.checkBoxAutoShutdownOnCompletion.Checked 
				= generalOptions.autoShutdownSystemOnCompletion;
			this.checkBoxAutoSaveProject.Checked = generalOptions.autoSaveProject;
			this.textBoxAutoSaveProjectMinutes.Text 
				= generalOptions.autoSaveProjectMinutes.ToString();
			// The minutes box is usable only while autosave is on;
			// checkBoxAutoSaveProject_CheckedChanged keeps this in step afterwards.
			this.textBoxAutoSaveProjectMinutes.Enabled 
				= generalOptions.autoSaveProject;

			this.checkBoxRecentProjectHistoryEnabled.Checked 
				= generalOptions.recentProjectHistoryEnabled;
		}
		
		protected void loadMyFavoriteFileTypes(FileTypeSizeInfo[] fileTypes)
		{
			// Null or empty input adds no rows; existing rows are not cleared here, so a caller
			// that replaces the list clears it first, as the Defaults button does.
			if (fileTypes == null || fileTypes.Length < 1)
			{
				return;
			}

			// BeginUpdate and EndUpdate hold back repainting until all rows are in.
			listViewFavoriteFileTypeAndSize.BeginUpdate();
			foreach (FileTypeSizeInfo ftsiArrayElement in fileTypes)
			{
				// Column order (category, extensions, min size, max size) must match the SubItems
				// indexes 1 to 3 that setMyFavoriteFileTypes and the Edit button read back.
				listViewFavoriteFileTypeAndSize.Items.Add(
					new ListViewItem(new string[]
						{
							ftsiArrayElement.category, 
							NewProjectDownloadFilterStepForm.getFileExtensionString(
								ftsiArrayElement.extensions), 
							NewProjectDownloadFilterStepForm.getFileSizeRangeMinString(
								ftsiArrayElement.sizeRange), 
							NewProjectDownloadFilterStepForm.getFileSizeRangeMaxString(
								ftsiArrayElement.sizeRange)
						}));
			}
			listViewFavoriteFileTypeAndSize.EndUpdate();
		}
		
		public void loadMyFavoritesOptions(InternetSpiderDownload mainApp)
		{
			MyFavoritesOptions myFavoritesOptions
				= mainApp.getApplicationContext().myFavoritesOptions;
			
			// A null URL list, stored when the box was saved empty, leaves the text box as it is.
			if (myFavoritesOptions.myFavoriteURLs != null)
			{
				this.textBoxFavoriteURLs.Lines = myFavoritesOptions.myFavoriteURLs;
			}
			loadMyFavoriteFileTypes(myFavoritesOptions.myFavoriteFileTypes);
		}

		public void loadProxyServerOptions(InternetSpiderDownload mainApp)
		{
			ProxyServerOptions proxyServerOptions
				= mainApp.getApplicationContext().proxyServerOptions;

			this.checkBoxProxyServerEnabled.Checked = proxyServerOptions.proxyServerEnabled;

			// With the proxy off, the stored address, port and credentials are not copied into the
			// boxes, so turning the proxy on later shows them unfilled.
			if (proxyServerOptions.proxyServerEnabled)
			{
				this.textBoxProxyServerAddress.Text = proxyServerOptions.address;
				this.textBoxProxyServerPort.Text = proxyServerOptions.port.ToString();

				// Without stored authentication, the user name and password boxes are not filled.
				if (proxyServerOptions.authentication != null)
				{
					this.textBoxProxyServerUserName.Text 
						= proxyServerOptions.authentication.getName();
					this.textBoxProxyServerPassword.Text 
						= proxyServerOptions.authentication.getPassword();
				}
			}
			else
			{
				this.textBoxProxyServerAddress.Enabled 
					= this.textBoxProxyServerPort.Enabled 
					= this.textBoxProxyServerUserName.Enabled 
					= this.textBoxProxyServerPassword.Enabled = false;
			}
		}

		public void loadMemoryOptions(InternetSpiderDownload mainApp)
		{
			MemoryOptions memoryOptions
				= mainApp.getApplicationContext().memoryOptions;

			// Bytes are shown as whole mebibytes, and integer division by 1048576 (1024 × 1024)
			// drops any remainder: 1,572,864 bytes shows as 1 and is saved back by
			// setMemoryOptions as 1,048,576.
			this.textBoxFreeMemoryLimit.Text 
				= (memoryOptions.freeDiskSpaceLimitBytes / 1048576).ToString();
		}

		public void loadApplicationOptions(InternetSpiderDownload mainApp)
		{
			loadGeneralOptions(mainApp);
			loadMyFavoritesOptions(mainApp);
			loadProxyServerOptions(mainApp);
			loadMemoryOptions(mainApp);

			// The embedded step form is handed the same live application context rather than a
			// copy.
			this.projectConfiguration 
				= new NewProjectPreferenceStepForm(mainApp.getApplicationContext());
			this.projectConfiguration.Location = new Point(10, 46);
			this.tabPageConfiguration.Controls.Add(this.projectConfiguration);
		}

		/// <summary>
		/// Copies the general page into the live options. The checkbox values are written before
		/// the minutes are checked, so the context changes even when false is returned;
		/// setApplicationOptions then stops before the later groups.
		/// </summary>
		public bool setGeneralOptions(InternetSpiderDownload mainApp)
		{
			bool isValid = true;

			GeneralOptions generalOptions
				= mainApp.getApplicationContext().generalOptions;

			generalOptions.autoRunOpenedProject 
				= this.checkBoxAutoRunOpenedProject.Checked;
			generalOptions.autoExitProgramOnCompletion 
				= this.checkBoxAutoExitOnCompletion.Checked;
			generalOptions.autoShutdownSystemOnCompletion 
				= this.checkBoxAutoShutdownOnCompletion.Checked;
			generalOptions.autoSaveProject 
				= this.checkBoxAutoSaveProject.Checked;
			// Minutes are parsed only when autosave is on; otherwise the stored minutes keep their
			// old value, whatever the box holds.
			if (this.checkBoxAutoSaveProject.Checked)
			{
				try
				{
					// UInt32.Parse rejects empty, non-numeric, negative or too-large text. Zero
					// parses, but the throw below turns it into the same failure after the 0 has
					// already been stored.
					generalOptions.autoSaveProjectMinutes 
						= UInt32.Parse(this.textBoxAutoSaveProjectMinutes.Text);
					if (generalOptions.autoSaveProjectMinutes == 0)
					{
						throw (new Exception(
							"Autosave minutes field must be greater than zero."));
					}
				}
				catch (Exception)
				{
					isValid = false;
					// Brings up the general page with focus on the bad field, so the warning
					// points at what to correct.
					this.tabControl.SelectedTab = this.tabPageGeneral;
					this.ActiveControl = this.textBoxAutoSaveProjectMinutes;
					MessageBox.Show(this, MSG_INVALID_AUTOSAVE_MINUTES, 
						this.Text, MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
				}
			}
			// Still runs after a failed minutes check, so the history flag and the Recent Projects
			// menu item follow the checkbox at once.
			generalOptions.recentProjectHistoryEnabled 
				= this.checkBoxRecentProjectHistoryEnabled.Checked;
			mainApp.getMenuBarView().menuItemRecentProjects.Enabled 
				= this.checkBoxRecentProjectHistoryEnabled.Checked;

			return isValid;
		}
		/// <summary>
		/// Rebuilds the favorite file types from the list view rows by turning each row's display
		/// strings back into values through helper classes; the stored array is replaced, not
		/// merged.
		/// </summary>
		protected void setMyFavoriteFileTypes(MyFavoritesOptions favorites)
		{
			if (this.listViewFavoriteFileTypeAndSize.Items.Count < 1)
			{
				// Every row was removed: no favorite file types are kept.
				favorites.myFavoriteFileTypes = new FileTypeSizeInfo[0];
				return;
			}

			FileTypeSizeInfo[] fileTypes 
				= new FileTypeSizeInfo[this.listViewFavoriteFileTypeAndSize.Items.Count];

			for (int i = 0; i < this.listViewFavoriteFileTypeAndSize.Items.Count; i++)
			{
				ListViewItem item = this.listViewFavoriteFileTypeAndSize.Items[i];
				fileTypes[i] 
					= new FileTypeSizeInfo(item.Text, 
					NewProjectDownloadFilterStepForm.getFileExtensionStringArray(
					                      item.SubItems[1].Text),
					FileTypeSizeCustomizationForm.getSizeRange(item.SubItems[2].Text,
					                                           item.SubItems[3].Text)
					                      );
			}

			favorites.myFavoriteFileTypes = fileTypes;
		}
		public bool setMyFavoritesOptions(InternetSpiderDownload mainApp)
		{
			MyFavoritesOptions myFavoritesOptions
				= mainApp.getApplicationContext().myFavoritesOptions;

			// Only leading and trailing whitespace is trimmed, and the trimmed text is written
			// back to the box, so Lines below has no blank first or last line; blank lines in the
			// middle are kept.
			this.textBoxFavoriteURLs.Text = this.textBoxFavoriteURLs.Text.Trim();
			if (this.textBoxFavoriteURLs.Text.Equals(""))
			{
				// Null stands for no favorites, which loadMyFavoritesOptions checks for.
				myFavoritesOptions.myFavoriteURLs = null;
			}
			else
			{
				myFavoritesOptions.myFavoriteURLs = this.textBoxFavoriteURLs.Lines;
			}
			setMyFavoriteFileTypes(myFavoritesOptions);
			
			// Nothing in this group can fail, so it always passes.
			return true;
		}

		/// <summary>
		/// Address, port and user name are all checked before any message is shown. When several
		/// fail, each later check overwrites warnMessage and ActiveControl, so a bad port is
		/// reported over a missing address.
		/// </summary>
		public bool setProxyServerOptions(InternetSpiderDownload mainApp)
		{
			bool isValid = true;
			string warnMessage = null;
			ProxyServerOptions proxyServerOptions
				= mainApp.getApplicationContext().proxyServerOptions;

			proxyServerOptions.proxyServerEnabled
				= this.checkBoxProxyServerEnabled.Checked;
			// With the proxy off, only the flag is written; the stored address, port and
			// authentication stay as they were.
			if (this.checkBoxProxyServerEnabled.Checked)
			{
				if (!this.textBoxProxyServerAddress.Text.Trim().Equals(""))
				{
					proxyServerOptions.address 
						= this.textBoxProxyServerAddress.Text.Trim();
				}
				else 
				{
					isValid = false;
					warnMessage = MSG_INVALID_PROXY_SERVER_ADDRESS;
					this.ActiveControl = this.textBoxProxyServerAddress;
				}

				if (!this.textBoxProxyServerPort.Text.Trim().Equals(""))
				{
					try
					{
						// The untrimmed text is parsed, and Int32.Parse allows surrounding
						// whitespace, so " 8080 " is accepted as 8080.
						proxyServerOptions.port 
							= Int32.Parse(this.textBoxProxyServerPort.Text);
					}
					catch (Exception)
					{
						isValid = false;
						warnMessage = MSG_INVALID_PROXY_SERVER_PORT;
						this.ActiveControl = this.textBoxProxyServerPort;
					}
				}
				else
				{
					isValid = false;
					warnMessage = MSG_INVALID_PROXY_SERVER_PORT;
					this.ActiveControl = this.textBoxProxyServerPort;
				}

				if (!this.textBoxProxyServerUserName.Text.Trim().Equals(""))
				{
					// Name and password are stored as typed, without trimming; the name only has
					// to contain something other than whitespace.
					proxyServerOptions.authentication
						= new Authentication(this.textBoxProxyServerUserName.Text, 
						this.textBoxProxyServerPassword.Text, null);
				}
				else
				{
					// An emptied user name means the proxy needs none: the old credentials go.
					proxyServerOptions.authentication = null;
				}
			}

			// One warning is shown for the whole page, after the proxy page is selected.
			if (!isValid)
			{
				this.tabControl.SelectedTab = this.tabPageProxy;
				MessageBox.Show(this, warnMessage, 
								this.Text, MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
			}
			return isValid;
		}

		/// <summary>
		/// Reads the limit in mebibytes and stores it in bytes. UInt64.Parse fails on empty,
		/// non-numeric or negative text such as "-5", and on failure the stored limit keeps its old
		/// value.
		/// </summary>
		public bool setMemoryOptions(InternetSpiderDownload mainApp)
		{
			bool isValid = true;
			string warnMessage = null;
			MemoryOptions memoryOptions
				= mainApp.getApplicationContext().memoryOptions;

			try
			{
				// Zero is accepted here, unlike the autosave minutes. For example, an entry of 200
				// becomes 200 × 1048576 = 209,715,200 bytes.
				memoryOptions.freeDiskSpaceLimitBytes
					= UInt64.Parse(this.textBoxFreeMemoryLimit.Text) * 1048576;
			}
			catch(Exception)
			{
				isValid = false;
				warnMessage = MSG_INVALID_FREE_SPACE_LIMIT_MB;
				this.ActiveControl = this.textBoxFreeMemoryLimit;
			}

			if (!isValid)
			{
				this.tabControl.SelectedTab = this.tabPageMemory;
				MessageBox.Show(this, warnMessage, 
								this.Text, MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);
			}

			return isValid;
		}

		public bool setApplicationOptions(InternetSpiderDownload mainApp)
		{
			// The && chain stops at the first false, so later groups are neither checked nor
			// written, while earlier groups have already been written to the live context;
			// Cancel's saved clone covers that case. The order also decides which page's warning
			// the user sees first.
			if (setGeneralOptions(mainApp) && setMyFavoritesOptions(mainApp) && 
				setProxyServerOptions(mainApp) && setMemoryOptions(mainApp) && 
				this.projectConfiguration.nextButtonActionPerformed())
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are released only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void checkBoxAutoSaveProject_CheckedChanged(object sender, 
													System.EventArgs e)
		{
			// Mirrors loadGeneralOptions: the minutes box follows the autosave checkbox.
			this.textBoxAutoSaveProjectMinutes.Enabled 
				= this.checkBoxAutoSaveProject.Checked;
		}

		private void buttonClearRecentProjectHistory_Click(object sender,
													System.EventArgs e)
		{
			// Acts on the live context at once rather than waiting for OK.
			this.mainApp.getApplicationContext().clearRecentProjectHistory();
		}

		private void checkBoxProxyServerEnabled_CheckedChanged(object sender,
													System.EventArgs e)
		{
			// These are the same four boxes that loadProxyServerOptions disables when the proxy is
			// off.
			bool enabled = this.checkBoxProxyServerEnabled.Checked;
			this.textBoxProxyServerAddress.Enabled = enabled;
			this.textBoxProxyServerPort.Enabled = enabled;
			this.textBoxProxyServerUserName.Enabled = enabled;
			this.textBoxProxyServerPassword.Enabled = enabled;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (setApplicationOptions(mainApp))
			{
				// Runs only after every group was written and accepted. The main program is
				// refreshed with its current project context and controllers so the new options
				// take effect.
				this.mainApp.updateContexts(this.mainApp.getProjectContext(), 
											this.mainApp.getParsingController(), 
											this.mainApp.getDownloadController());
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// None keeps the modal dialog open, so the user can correct the field the warning
				// pointed to.
				this.DialogResult = DialogResult.None;
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Puts back the clone taken in the constructor, dropping whatever a rejected OK had
			// already written.
			this.mainApp.setApplicationContext(this.applicationContextSaved);
			// The views and the statistics updater still hold what those attempts set (the Recent
			// Projects item, the replaced memory options), so they are refreshed as OK does.
			this.mainApp.updateContexts(this.mainApp.getProjectContext(), 
										this.mainApp.getParsingController(), 
										this.mainApp.getDownloadController());
			this.DialogResult = DialogResult.Cancel;
		}

		private void buttonFavoriteFileTypeAdd_Click(object sender, System.EventArgs e)
		{
			// Adding passes false and no current values; the helper works directly on the list
			// view.
			NewProjectDownloadFilterStepForm.handleFileCustomization(
				this.listViewFavoriteFileTypeAndSize, false, null, null, null, null);
		}

		private void buttonFavoriteFileTypeEdit_Click(object sender, System.EventArgs e)
		{
			// Only the first selected row is edited; with nothing selected, nothing happens.
			if (this.listViewFavoriteFileTypeAndSize.SelectedIndices.Count < 1)
			{
				return;
			}
			ListViewItem selected 
				= this.listViewFavoriteFileTypeAndSize.SelectedItems[0];
			NewProjectDownloadFilterStepForm.handleFileCustomization(
				this.listViewFavoriteFileTypeAndSize, true, selected.Text, 
				selected.SubItems[1].Text, selected.SubItems[2].Text, 
				selected.SubItems[3].Text);

		}

		private void buttonFavoriteFileTypeRemove_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item 
				in this.listViewFavoriteFileTypeAndSize.SelectedItems)
			{
				// List changes reach the stored options only on OK, through
				// setMyFavoriteFileTypes.
				this.listViewFavoriteFileTypeAndSize.Items.Remove(item);
			}
		}

		private void buttonFavoriteFileTypeDefaults_Click(object sender, System.EventArgs e)
		{
			// Cleared first, because loadMyFavoriteFileTypes only appends.
			this.listViewFavoriteFileTypeAndSize.Items.Clear();
			loadMyFavoriteFileTypes(MyFavoritesOptions.getDefaultFileTypes());
		}
	}
}
