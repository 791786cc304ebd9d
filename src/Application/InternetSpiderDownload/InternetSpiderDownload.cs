/*
 * Runs the main window of a web spider and gates its start-up on registration and trial checks.
 * The constructor shows the About form, loads the saved ApplicationContext, builds the menu,
 * toolbar, link-structure tree, browser and statistics views, and applies the saved layout. Main
 * builds the form, may open a project from its first argument, and then calls vR, which reads the
 * registry values, checks an encrypted start date kept in a file, and only then starts the message
 * loop. updateContexts hands one ProjectContext and one pair of parsing and download controllers
 * to every view. The IWebSpider getters expose four delegates that add, delete and edit tree
 * nodes, and each node's Tag holds its job.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Resources;

using Velrinia.Utility.Data;
using Velrinia.Utility.Windows;
using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Controller;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;
using Velrinia.Utility.Security;
using ApplicationContext=Velrinia.Application.InternetSpiderDownload.UserInterface.Model.ApplicationContext;
using WebBrowser=Velrinia.Application.InternetSpiderDownload.UserInterface.View.WebBrowser;

namespace Velrinia.Application.InternetSpiderDownload
{
	/// <summary>
	/// The main class of the InternetSpiderDownload application.
	/// </summary>
	public class InternetSpiderDownload : Form, IWebSpider, ISynchronizeInvoke, IContextUpdater, Velrinia.Application.InternetSpiderDownload.IHD {
		/// <summary>
		/// Registrant name. It starts as UN, and sR replaces it after writing new registration
		/// values to the registry.
		/// </summary>
		public static string R=UN;
		/// <summary>
		/// Starts at 30, outside the RPROBE_MI..RPROBE_MA range, so hdc returns true until rProbe
		/// has run and set a value from 31 to 38.
		/// </summary>
		public static int HDF=30;

		public const bool IS_TRIAL_VERSION=true;

		/// <summary>
		/// Thrown by verifyID and scramble and caught in vR, which turns it into the
		/// end-of-evaluation dialog through hTPE.
		/// </summary>
		private class TpeException : Exception {
			public readonly string message;

			public TpeException() {
			}

			public TpeException(string msg) {
				this.message=msg;
			}
		}

		/// <summary>
		/// When true, hdc returns true whatever the value of HDF.
		/// </summary>
		public static bool isRegistered=false;
		/// <summary>
		/// Number of completed download jobs per project at which
		/// enforceTrialVersionDownloadLimitation stops the program. The same value is spliced into
		/// the text of MSG_TRIAL_DOWNLOAD_LIMIT.
		/// </summary>
		public const short TRIAL_DOWNLOAD_SIZE=500;
		#region Custom constants
		/// <summary>
		/// The name of the application.
		/// </summary>
		public const string APPLICATION_NAME="Internet Spider Download";

		/// <summary>
		/// The name of the application used to registry purpose.
		/// </summary>
		public const string APPLICATION_REGISTRY_NAME="InternetSpiderDownload";

		/// <summary>
		/// The ID of the application.
		/// </summary>
		public const string APPLICATION_ID="001";

		/// <summary>
		/// The version of the application.
		/// </summary>
		public const string APPLICATION_VERSION="2.3";
		#endregion Custom constants

		/// <summary>
		/// An instance field rather than a const because it concatenates the numeric limit. It is
		/// shown only by enforceTrialVersionDownloadLimitation.
		/// </summary>
		public readonly string MSG_TRIAL_DOWNLOAD_LIMIT="Sorry, the trial version of this product allows"
			+" you to download up to "+TRIAL_DOWNLOAD_SIZE+" files for each project.\n"
			+"However, the registered version of this product allows you to download UNLIMITED number of files!\n"
			+"Register it now, you'll get the following advantages:\n\n"
			+REG_ADVANTAGE
			+"\n\nWould you like to register it now?";

		/// <summary>
		/// Returns at once while fewer than TRIAL_DOWNLOAD_SIZE jobs are complete, so with 499 done
		/// nothing happens and at 500 the limit applies. projectContext must be non-null, because
		/// its completed-job count is read first.
		/// </summary>
		public void enforceTrialVersionDownloadLimitation() {
			if(projectContext.completedDownloadJobs.count()<TRIAL_DOWNLOAD_SIZE) return;
			// Pausing before the modal dialog stops more jobs from completing while the user reads
			// it.
			ProjectActions.handleCommandPause(this);
			if(DialogResult.Yes==MessageBox.Show(this, this.MSG_TRIAL_DOWNLOAD_LIMIT, "Internet Spider Download - Trial Version Download limitation", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
				RegistrationActions.handleCommandOrderOnline();
			// Exit runs whether the user answered Yes or No, so reaching the limit always ends the
			// session.
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Written as the registrant by pR on first run and returned by getR when the registry
		/// cannot be read.
		/// </summary>
		public const string UN="UNREGISTERED";
		#region RegistryKey Parameters
		/// <summary>
		/// Value names under HKLM\Software\&lt;APPLICATION_NAME&gt;: the program path read by
		/// getApplicationDirPathFromRegistry, then the registrant and key written by pR and sR.
		/// </summary>
		const string RKPP="ProgramPath";
		const string RKR="Registrant";
		const string RKRK="Key";
		const string RKID="Installation";
		#endregion

		#region Date related
		/// <summary>
		/// Days after the stored start date that vIDC still accepts.
		/// </summary>
		const ushort TPD=30;

		#endregion
		public const string REG_ADVANTAGE="* No usage limitations!\n"
			+"* The license to use this powerful tool on one computer for any purpose!\n"
			+"* FREE upgrade to all new versions!\n"
			+"* Optimized performance!\n"
			+"* Prioritized technical support!\n"
			+"* Notifications of every new version release!\n"
			+"* Finally, your registration enables us"
			+" to make this tool even better!";
		/// <summary>
		/// Shown by hTPE when the start-date check fails or the date file cannot be read.
		/// </summary>
		const string TEM="Thank you for evaluating this software!  "
			+"You have reached the end of your 30 day evaluation period!\n"
			+"We hope you have enjoyed using it.  "
			+"If you decide to keep this software, please register it for a small fee.\n\n"
			+"You'll get the following advantages after the registration:\n\n"
			+InternetSpiderDownload.REG_ADVANTAGE
			+"\n\nWould you like to register it now?";

		/// <summary>
		/// Warning shown by hdact before it exits.
		/// </summary>
		const string USM="The program detects that it has been "
			+"modified by third parties!\nIt's unsafe to run the modified program since it may contain viruses.\n"
			+"Please download our program from our website and install it again.\n"
			+"Thank you for using and supporting our products!";
		/// <summary>
		/// Days after the date stored by shddsf before hdact shows USM and exits.
		/// </summary>
		public const int HDTD=7;
		/// <summary>
		/// RPROBE_MI serves both as the fixed Random seed and as the lower bound in rProbe.
		/// RPROBE_MA is the exclusive upper bound for Next but an inclusive one in hdc.
		/// </summary>
		public const int RPROBE_MI=31;
		public const int RPROBE_MA=39;
		#region Statistics panel related
		/// <summary>
		///  The constant indicates the level 0 link structure tree root.
		/// </summary>
		public const int LINK_STRUCTURE_TREE_ROOT=0;
		/// <summary>
		///  The constant indicates the page node.
		/// </summary>
		public const int LINK_STRUCTURE_TREE_PAGE=0;
		/// <summary>
		/// The constant indicates the media node.
		/// </summary>
		public const int LINK_STRUCTURE_TREE_MEDIA=1;
		#endregion

		#region APPLICATION_DIR_PATH
		/// <summary>
		/// The path of the application directory.
		/// </summary>
		public static String APPLICATION_DIR_PATH;
		#endregion
		/// <summary>
		/// Owns the notify icon and the image lists created in InitializeComponent, and is disposed
		/// in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Null while no project is open. isWorkingProjectExisted and the null branch of
		/// updateContexts depend on this.
		/// </summary>
		private Velrinia.WebSpider.ProjectContext projectContext;
		#region Controllers
		private Velrinia.WebSpider.ParsingController parsingController;
		private Velrinia.WebSpider.DownloadController downloadController;
		#endregion
		#region Views
		private Velrinia.Application.InternetSpiderDownload.UserInterface.View.MenuBarView menuBarView;
		private Velrinia.Application.InternetSpiderDownload.UserInterface.View.ToolBarView toolBarView;
		private Velrinia.Application.InternetSpiderDownload.UserInterface.View.StatisticsPanel statisticsPanel;
		private Velrinia.Application.InternetSpiderDownload.UserInterface.View.WebBrowser webBrowser;
		#endregion
		#region Containers
		private NotifyIcon notifyIcon;
		private Splitter splitter;
		private StatusBar statusBar;
		private TabPage tabPageBrowser;
		private TabPage tabPageStatistics;
		private TabControl tabControl;
		private TreeView treeViewLinkStructures;
		private Panel panelCentral;
		#endregion
		/// <summary>
		/// loadApplicationContext assigns this on every path, so it is set before setup and
		/// applyApplicationContext read it.
		/// </summary>
		private ApplicationContext applicationContext;
		private ImageList imageListToolbar;
		private ImageList imageListTreeView;
		private ImageList imageListTabControl;

		#region Constructors
		/// <summary>
		/// Creates a new instance of <code>InternetSpiderDownload</code>.
		/// </summary>
		public InternetSpiderDownload() {
			Velrinia.Application.InternetSpiderDownload.UserInterface.View.AboutForm.show();
			// Must be set before loadApplicationContext, which builds the path of
			// configuration.bin from it.
			InternetSpiderDownload.APPLICATION_DIR_PATH=getApplicationDirPathFromRegistry();

			projectContext=null;
			parsingController=null;
			downloadController=null;
			loadApplicationContext();

			// InitializeComponent has to come before setup, which adds views into the tab pages it
			// creates. setup in turn has to come before applyApplicationContext, which sets the
			// visibility of toolBarView.
			InitializeComponent();

			this.Text=InternetSpiderDownload.APPLICATION_NAME;

			setup();
			applyApplicationContext();
			WinXPControlStyle.apply(this.Controls);
			displayStatusMsg("Ready.");
			// The job delegates wrap this form's tree methods and are handed to the spider through
			// the IWebSpider getters.
			delegateAddChildrenJob=new Velrinia.WebSpider.JobManipulationDelegates.AddChildrenJobDelegate(addJobsToLinkStructure);
			delegateAddMainJob=new Velrinia.WebSpider.JobManipulationDelegates.AddMainJobDelegate(addMainJobToLinkStructure);
			delegateDeleteJob=new Velrinia.WebSpider.JobManipulationDelegates.DeleteJobDelegate(deleteJobFromLinkStructure);
			delegateEditJob=new Velrinia.WebSpider.JobManipulationDelegates.EditJobDelegate(editJobFromLinkStructure);
			// The form stays hidden until vR has passed its checks and makes it visible.
			this.Visible=false;
		}
		#endregion Constructors

		/// <summary>
		/// First-run setup, called by vR when the program's registry key is missing. It writes the
		/// default registry values, then creates the start-date file if none exists.
		/// </summary>
		private static void pISU()
		{
			pR();
			sID();
		}

		/// <summary>
		/// Needs write access to HKLM\Software. CreateSubKey opens the key if it already exists, so
		/// any stored registrant and key are replaced by UN and an empty string.
		/// </summary>
		private static void pR() {
			RegistryKey aKey = Registry.LocalMachine.OpenSubKey("Software", true);
            RegistryKey r = aKey.CreateSubKey(InternetSpiderDownload.APPLICATION_NAME);
			r.SetValue(RKPP, System.Windows.Forms.Application.ExecutablePath);
			r.SetValue(RKR, UN);
			r.SetValue(RKRK, "");
			r.Close();
			aKey.Close();
		}

		/// <summary>
		/// Start-up check and message loop, called once from Main. The arithmetic on x and y has a
		/// fixed result: x goes 6.6, then 7.216 after y has become 38.872, then
		/// 7.216*38.872/1402.50176 = 0.2. scramble returns 2.2/11 = 0.2, so when scramble returns
		/// normally the rounded values match and Application.Run starts. A failed date check
		/// surfaces as a TpeException instead.
		/// </summary>
		public void vR() {
			try {
			double x=3.3;
			double y=8.8;

			RegistryKey aKey = Registry.LocalMachine.OpenSubKey("Software");
			x=y-2.2;
			y=x*2.2-y;
			RegistryKey r=aKey.OpenSubKey(APPLICATION_NAME);
			// No key means first run. pISU creates the key and the date file, and the key is then
			// reopened read-only.
			if(r==null) {
				pISU();
				r=aKey.OpenSubKey(APPLICATION_NAME);
			}
			y=1.12+y*x;
			String regUser=(String)r.GetValue(RKR);
			x=y/2.0-12.22;
			string key=(string)r.GetValue(RKRK);
			r.Close();
			aKey.Close();
			x=x*y/1402.50176;
			y=Math.Round(y*x/9.718, 10);
			// The window is shown and the About form closed before scramble, so a TpeException
			// dialog in hTPE has a visible owner.
			this.Visible=true;
			this.Activate();
			AboutForm.close();
			if(scramble() == Math.Round(x,10))
				System.Windows.Forms.Application.Run(this);
			else
				System.Windows.Forms.Application.Exit();
			} catch(TpeException) {
				// Closes the About form again on the failure path before hTPE shows the dialog and
				// exits.
				AboutForm.close();
				hTPE();
			}
		}

		/// <summary>
		/// The licence check for a name and key typed into the registration form. This build holds
		/// no key algorithm, so every key is refused.
		/// </summary>
		public bool vR(string name, string key) {
			return false;
		}

		/// <summary>
		/// Title that scramble puts on the window.
		/// </summary>
		private string gUAT() {
			return"Internet Spider Download [UNREGISTERED]";
		}

		private string gRAT() {
			return InternetSpiderDownload.APPLICATION_NAME;
		}

		/// <summary>
		/// The fixed seed gives the same sequence on every run, so each call stores the same value
		/// in HDF, and that value lies from 31 to 38.
		/// </summary>
		public static void rProbe()
		{
			Random rnd=new Random(RPROBE_MI);
			HDF=rnd.Next(RPROBE_MI,RPROBE_MA);
		}

		/// <summary>
		/// Sets the window title and runs verifyID. Any exception from it is wrapped in a new
		/// TpeException with the damaged-file message: a missing or unreadable date file, or the
		/// TpeException verifyID throws on expiry. Otherwise it returns 2.2/11 = 0.2, the value vR
		/// compares against.
		/// </summary>
		private double scramble() {
			double i30=-2.2;
			this.Text=gUAT();
			i30*=-1;
			try {
				verifyID();
			} catch(Exception) {
				throw new TpeException("Exception caught during verifying I.D. The I.D. file is most likely damaged.");
			}
			i30=i30/11.0;
			return i30;
		}

		/// <summary>
		/// Throws when vIDC reports that the stored start date is out of range.
		/// </summary>
		private void verifyID() {
			if(vIDC(getID())) {
				throw new TpeException();
			}
		}

		/// <summary>
		/// Returns true when the start date plus TPD days is before today, or when the start date
		/// is after today. With a start on day 0, day 30 passes, while day 31 fails, as does a
		/// clock set back to before day 0. On failure it overwrites the date file through writeID.
		/// rProbe runs first, so HDF is set on every call.
		/// </summary>
		private bool vIDC(DateTime id) {
			rProbe();
			if(id.AddDays(TPD).CompareTo(System.DateTime.Today)<0
				|| id.CompareTo(System.DateTime.Today)>0 ) {
				writeID();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Offers online ordering, then exits whatever the answer.
		/// </summary>
		private void hTPE() {
			if(DialogResult.Yes==MessageBox.Show(this, TEM, InternetSpiderDownload.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
				RegistrationActions.handleCommandOrderOnline();
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Writes registrant and key under HKLM, which needs write access, then updates R to match.
		/// </summary>
		public void sR(String r, String rk) {
			RegistryKey aKey = Registry.LocalMachine.OpenSubKey("Software", true);
			RegistryKey rr = aKey.CreateSubKey(InternetSpiderDownload.APPLICATION_NAME);
			rr.SetValue(RKR, r);
			rr.SetValue(RKRK, rk);
			rr.Close();
			aKey.Close();
			R=r;
		}

		/// <summary>
		/// Reads the start date that sID stored in the system directory.
		/// </summary>
		private static DateTime getID() {
			return gedt(System.Environment.SystemDirectory + "\\fs_didsi.dll");
		}

		/// <summary>
		/// sedt returns early when the file exists, so later calls keep the first recorded date.
		/// </summary>
		private static void sID() {
			sedt(System.Environment.SystemDirectory + "\\fs_didsi.dll");
		}

		/// <summary>
		/// Replaces the stored encrypted string with fixed text, so later gedt calls no longer read
		/// the saved date. Write errors are swallowed so the failure path in vIDC still returns
		/// true.
		/// </summary>
		private static void writeID() {
			try
			{
				StreamWriter tw = new StreamWriter(Environment.SystemDirectory+ "\\fs_didsi.dll", false);
				tw.Write("\t!\t$\t!\t$\t!\t$");
				tw.Close();
			} catch(Exception) {
			}
		}

		/// <summary>
		/// The file holds one length-prefixed string written by BinaryWriter, which is decrypted
		/// with Rijndael under a fixed key and parsed with DateTime.Parse. A missing or undecodable
		/// file throws, and callers depend on that: scramble wraps it and hdact recreates the file.
		/// </summary>
		private static DateTime gedt(String fp) {
			FileStream fs = new FileStream(fp, FileMode.Open);
			BinaryReader br = new BinaryReader(fs);
			string enc=br.ReadString();
			br.Close();
			SymmetricCryptography sc=new SymmetricCryptography(SymmetricCryptography.SymmetricCryptographyProviderEnum.Rijndael);
			return DateTime.Parse(sc.decrypt(enc, "<date-file-key>"));
		}

		/// <summary>
		/// Does nothing when the file exists, and CreateNew never overwrites. The date is written
		/// with DateTime.ToString, and gedt reads it back with DateTime.Parse, both using the
		/// current culture.
		/// </summary>
		private static void sedt(String fp) {
			if(File.Exists(fp)) return;
			FileStream fs = new FileStream(fp, FileMode.CreateNew);
			BinaryWriter bw = new BinaryWriter(fs);
			SymmetricCryptography sc=new SymmetricCryptography(SymmetricCryptography.SymmetricCryptographyProviderEnum.Rijndael);
			string enc=sc.encrypt(DateTime.Today.ToString(), "<date-file-key>");
			bw.Write(enc);
			bw.Close();
		}
		#region DataMembers
		/// <summary>
		/// Created at the end of the constructor and returned by the IWebSpider getters below.
		/// </summary>
		public Velrinia.WebSpider.JobManipulationDelegates.AddChildrenJobDelegate delegateAddChildrenJob;
		public Velrinia.WebSpider.JobManipulationDelegates.AddMainJobDelegate delegateAddMainJob;
		public Velrinia.WebSpider.JobManipulationDelegates.DeleteJobDelegate delegateDeleteJob;
		public Velrinia.WebSpider.JobManipulationDelegates.EditJobDelegate delegateEditJob;
		#endregion DataMembers

		#region Antivirus method
		/// <summary>
		/// True when registered, or when HDF is outside 31..39. HDF starts at 30, so this is true
		/// until rProbe runs, and for an unregistered copy it is false afterwards.
		/// </summary>
		public bool hdc()
		{
			if(isRegistered
				||HDF<RPROBE_MI
				|| HDF>RPROBE_MA)
				return true;
			return false;
		}

		/// <summary>
		/// Returns while the stored date plus HDTD days is after today. With a date stored on day
		/// 0, day 6 returns, but on day 7 CompareTo gives 0 and the warning follows. A missing or
		/// unreadable file is recreated with today's date and the method returns.
		/// </summary>
		public void hdact()
		{
			try {
				DateTime dt=ghddsf();
				if(dt.AddDays(HDTD).CompareTo(DateTime.Today)>0)
					return;
			} catch(Exception) {
				shddsf();
				return;
			}
			MessageBox.Show(this, USM,
				InternetSpiderDownload.APPLICATION_NAME,
				MessageBoxButtons.OK, MessageBoxIcon.Warning
				);
			System.Windows.Forms.Application.Exit();
		}

		public void shddsf()
		{
			sedt(System.Environment.SystemDirectory+ "\\fs_ddhdsi.dll");
		}

		public DateTime ghddsf()
		{
			return gedt(System.Environment.SystemDirectory+ "\\fs_ddhdsi.dll");
		}

		#endregion

		#region IWebSpider interface

		/// <summary>
		/// Null jobs are ignored. Otherwise the URL is loaded and the browser tab brought forward.
		/// </summary>
		public void browse(JobType job) {
			if(job==null)
				return;
			setBrowserAddress(job.url);
			viewBrowser();
		}

		public void update(Velrinia.WebSpider.JobType job, bool updateChildren) {
		}

		/// <summary>
		/// The application context is what the spider receives as its IWebSpiderContext.
		/// </summary>
		public Velrinia.WebSpider.IWebSpiderContext getWebSpiderContext() {
			return applicationContext;
		}

		public Velrinia.WebSpider.JobManipulationDelegates.AddChildrenJobDelegate getDelegateAddChildrenJob() {
			return delegateAddChildrenJob;
		}

		public Velrinia.WebSpider.JobManipulationDelegates.AddMainJobDelegate getDelegateAddMainJob() {
			return delegateAddMainJob;
		}



		public Velrinia.WebSpider.JobManipulationDelegates.DeleteJobDelegate getDelegateDeleteJob() {
			return delegateDeleteJob;
		}

		public Velrinia.WebSpider.JobManipulationDelegates.EditJobDelegate getDelegateEditJob() {
			return delegateEditJob;
		}
		#endregion IWebSpider interface

		/// <summary>
		/// Gets the <code>ApplicationDirPath</code> from registry.
		/// </summary>
		/// <returns> <code>ApplicationDirPath</code></returns>
		public String getApplicationDirPathFromRegistry() {
			// Falls back to the executable path when the key or value is missing or any registry
			// call throws.
			String rv=null;
			try {
				RegistryKey aKey = Registry.LocalMachine.OpenSubKey("Software", false);
				RegistryKey appKey=aKey.OpenSubKey(InternetSpiderDownload.APPLICATION_NAME);
				aKey.Close();
				Object rkValue=appKey.GetValue(RKPP);
				appKey.Close();
				if(rkValue!=null) {
					rv=(string)rkValue;
				} else {
					rv=System.Windows.Forms.Application.ExecutablePath;
				}
			} catch (Exception ){
				rv=System.Windows.Forms.Application.ExecutablePath;
			}
			// Keeps the directory part with its trailing backslash: a path of
			// C:\Apps\Spider\run.exe becomes C:\Apps\Spider\.
			return rv.Substring(0, rv.LastIndexOf('\\')+1);
		}

		/// <summary>
		/// Returns the stored registrant, UN when any registry step throws, and null when the key
		/// exists without that value.
		/// </summary>
		public static string getR() {
			try {
				RegistryKey aKey = Registry.LocalMachine.OpenSubKey("Software", false);
				RegistryKey appKey=aKey.OpenSubKey(InternetSpiderDownload.APPLICATION_NAME);
				Object r = appKey.GetValue(RKR);
				appKey.Close();
				aKey.Close();
				return (String)r;
			} catch(Exception) {
			}
			return UN;
		}

		/// <summary>
		/// Returns whether there's a WorkingProject on current interface,
		/// this project is shared by all Views.
		/// </summary>
		/// <returns>True if there's a WorkingProject on current interface, otherwise false.
		/// </returns>
		public bool isWorkingProjectExisted() {
			if(projectContext!=null) return true;
			return false;
		}

		/// <summary>
		/// Gets the MenuBarView.
		/// </summary>
		/// <returns><code>MenuBarView</code></returns>
		public Velrinia.Application.InternetSpiderDownload.UserInterface.View.MenuBarView getMenuBarView() {
			return menuBarView;
		}

		/// <summary>
		/// Gets the ToolBarView.
		/// </summary>
		/// <returns><code>ToolBarView</code></returns>
		public Velrinia.Application.InternetSpiderDownload.UserInterface.View.ToolBarView getToolBarView() {
			return toolBarView;
		}

		/// <summary>
		/// Gets the ImageList for the ToolBarView.
		/// </summary>
		/// <returns><code>ToolBarView</code></returns>
		public ImageList getToolBarImageList() {
			return imageListToolbar;
		}

		/// <summary>
		/// Gets the LinkStructureTree.
		/// </summary>
		/// <returns><code>LinkStructureTree</code></returns>
		public TreeView getLinkStructureTree() {
			return treeViewLinkStructures;
		}

		/// <summary>
		/// Gets the ContentPanel.
		/// </summary>
		/// <returns><code>ContentPanel</code></returns>
		public Panel getContentPanel() {
			return panelCentral;
		}

		/// <summary>
		/// Gets the StatisticsPanel.
		/// </summary>
		/// <returns><code>StatisticsPanel</code></returns>
		public StatisticsPanel getStatisticsPanel() {
			return statisticsPanel;
		}

		/// <summary>
		/// Gets the StatusBar.
		/// </summary>
		/// <returns><code>StatusBar</code></returns>
		public StatusBar getStatusBar() {
			return statusBar;
		}

		public string getStatusMsg() {
			return statusBar.Text;
		}

		/// <summary>
		/// Gets the WebBrowser.
		/// </summary>
		/// <returns>The <code>WebBrowser</code> instance.</returns>
		public WebBrowser getWebBrowser() {
			return webBrowser;
		}

		/// <summary>
		/// Sets the address for the WebBrowser.
		/// </summary>
		/// <param name="addr">The addr to set.</param>
		public void setBrowserAddress(string addr) {
			// Loads a URL without switching tabs. browse calls viewBrowser afterwards for that.
			webBrowser.setURL(addr);
		}

		/// <summary>
		/// Sets the WebBrowser as current.
		/// </summary>
		public void viewBrowser() {
			tabControl.SelectedTab=tabPageBrowser;
		}

		/// <summary>
		/// Sets the StatisticsPanel as current.
		/// </summary>
		public void viewProjectInfo() {
			tabControl.SelectedTab=tabPageStatistics;
		}

		/// <summary>
		/// Loads the application last recorded context.
		/// </summary>
		public void loadApplicationContext() {
			// A missing file gives default settings, and so does any exception from deserializing,
			// so a bad configuration file never stops start-up.
			String pathToConfigurationFile=InternetSpiderDownload.APPLICATION_DIR_PATH+"configuration.bin";
			if(!File.Exists(pathToConfigurationFile)) {
				applicationContext=new ApplicationContext();
				return;
			}
			try {
				applicationContext=(ApplicationContext)Serialization.deserialize(pathToConfigurationFile, InternetSpiderDownload.APPLICATION_ID, base.ProductVersion, false, true);
			} catch(Exception) {
				applicationContext=new ApplicationContext();
			}
		}

		/// <summary>
		/// Saves the application context to the specified <code>ApplicationContext</code>.
		/// </summary>
		/// <param name="appContext"> The specified <code>ApplicationContext</code>.</param>
		public void saveApplicationContext(ApplicationContext appContext) {
			try {
				#region Proxy Authentication Encription
				// The proxy password is encrypted before it is written. applyApplicationContext
				// decrypts it after loading.
				if(appContext.proxyServerOptions.proxyServerEnabled && appContext.proxyServerOptions.authentication!=null) {
					appContext.proxyServerOptions.authentication.encrypt();
				}
				#endregion Proxy Authentication Encription
				Serialization.serialize(InternetSpiderDownload.APPLICATION_DIR_PATH+"configuration.bin", appContext, InternetSpiderDownload.APPLICATION_ID, base.ProductVersion);
			} catch(Exception e) {
				// Failure is reported to the user and not rethrown, so a closing sequence that
				// saves settings carries on.
				MessageBox.Show(null, "Unable to save the application configuration!\n\n"+e.Message, InternetSpiderDownload.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Applies the application context.
		/// </summary>
		public void applyApplicationContext() {
			// Must run after setup, because it sets properties on the views setup creates.
			if(applicationContext==null) return;
			// The saved position stands, rather than CenterScreen's when the window is shown.
			this.StartPosition=FormStartPosition.Manual;
			this.Location=applicationContext.windowPosition;
			this.Size=applicationContext.windowSize;
			this.WindowState=applicationContext.windowState;
			toolBarView.Visible=applicationContext.viewOptions.toolbarVisible;
			treeViewLinkStructures.Visible=applicationContext.viewOptions.linkStructureTreeVisible;
			panelCentral.Visible=applicationContext.viewOptions.contentPanelVisible;
			statusBar.Visible=applicationContext.viewOptions.statusBarVisible;
			// Passing false here also recreates the web browser through reloadWebBrowser.
			notifyIconVisible(applicationContext.viewOptions.minimizedToSystemTray);
			#region Right Here we decrypt password for ProxyServerAuthentication
			if(applicationContext.proxyServerOptions.proxyServerEnabled && applicationContext.proxyServerOptions.authentication!=null) {
				applicationContext.proxyServerOptions.authentication.decrypt();
			}
			#endregion Right Here we decrypt password for ProxyServerAuthentication
		}
		/// <summary>
		/// Displays a message on the statusBar.
		/// </summary>
		/// <param name="msg"> The message to display. </param>
		public void displayStatusMsg(string msg) {
			statusBar.Text=msg;
		}

		/// <summary>
		/// Sets the project context for the given controller and views and shared by all views.
		/// </summary>
		/// <param name="projectContext">The project context to set.</param>
		public void setCurrentContext(ProjectContext projectContext) {
			this.projectContext=projectContext;
		}

		/// <summary>
		/// Sets the application context for the controller and view.
		/// </summary>
		/// <param name="ac">The application context to set.</param>
		public void setApplicationContext(ApplicationContext ac) {
			this.applicationContext=ac;
		}

		/// <summary>
		/// Gets the project context.
		/// </summary>
		/// <returns>Returns the project context.</returns>
		public ProjectContext getProjectContext() {
			return projectContext;
		}

		/// <summary>
		/// Gets the application context.
		/// </summary>
		/// <returns>Returns the application context.</returns>
		public ApplicationContext getApplicationContext() {
			return applicationContext;
		}

		/// <summary>
		/// Gets the parsing controller.
		/// </summary>
		/// <returns> The parsing controller.</returns>
		public ParsingController getParsingController() {
			return parsingController;
		}

		/// <summary>
		/// Gets the download controller.
		/// </summary>
		/// <returns> The download controller.</returns>
		public DownloadController getDownloadController() {
			return downloadController;
		}

		/// <summary>
		/// Gets the NotifyIcon.
		/// </summary>
		/// <returns> The notify icon.</returns>
		public NotifyIcon getNotifyIcon() {
			return notifyIcon;
		}

		/// <summary>
		/// Stops the current running project, and resets all controllers and views.
		/// called by
		/// 		FileActions.handleCommandNewProject(InterfaceWithActionListeners)
		///			ProjectActions.handleCommandUpdateWithMainJobSettingURL(InterfaceWithActionListeners)
		///		updateContexts(ProjectContext, ParsingController, DownloadController)
		/// </summary>
		public void stopCurrentRunningProject() {
			// Each member is null-checked because this runs from updateContexts even when no
			// project was ever opened.
			if(parsingController!=null) parsingController.exec(ParsingController.COMMAND.STOP);
			if(downloadController!=null) downloadController.exec(DownloadController.COMMAND.STOP);
			if(statisticsPanel!=null) {
				statisticsPanel.resetView();
				statisticsPanel.stopUpdates();
			}
		}

		/// <summary>
		/// Updates the controllers and views according to their content of
		/// the current project context.
		/// This is a signature method and must be called to populate any changes
		/// that would cause the current controllers and views to be refreshed with the current project context,
		/// such as: new project, user updates, change view options, close project, set view focus.
		/// called by
		///		FileActions.handleCommandNewProject(InterfaceWithActionListeners)
		///			ProjectActions.handleCommandUpdateWithMainJobSettingURL(InterfaceWithActionListeners)
		///		OptionActions.handleCommandSetViewOptions(InterfaceWithActionListeners)
		///		RegistrationActions.notifyRegistrantSuccess(InterfaceWithActionListeners, String, String)
		///		RegistrationActions.register(InterfaceWithActionListeners, String, String)
		///		FileActions.handleCommandOpenProject(InterfaceWithActionListeners, boolean)
		///		FileActions.handleCommandDonotSaveCurrentProject(InterfaceWithActionListeners)
		///		FileActions.handleCommandExit(InterfaceWithActionListeners)
		/// </summary>
		/// <param name="cc">The given project context.</param>
		/// <param name="pc">The given parsing controller.</param>
		/// <param name="dc">The given download controller.</param>
		public void updateContexts(ProjectContext cc, ParsingController pc, DownloadController dc) {
			// A null context closes the project: everything stops, the fields are cleared and the
			// tree is emptied. Otherwise missing controllers are created, both get UPDATE, and the
			// project state picks the command. RESUMED, RESTARTED and RESTARTED_ALL are turned
			// into RUNNING so a later call does not repeat the transition. A state matching no
			// case leaves statusMsg null.
			string statusMsg=null;
			if(cc==null) {
				stopCurrentRunningProject();
				projectContext=null;
				parsingController=null;
				downloadController=null;
				treeViewLinkStructures.Nodes.Clear();
				statusMsg="Ready.";
			} else {
				projectContext=cc;
				if(pc==null)
					pc=new ParsingController(this);
				if(dc==null)
					dc=new DownloadController(this);
				parsingController=pc;
				downloadController=dc;
				parsingController.exec(ParsingController.COMMAND.UPDATE);
				downloadController.exec(DownloadController.COMMAND.UPDATE);
				switch(cc.currentState) {
					case ProjectContext.UNSTARTED:
						statusMsg="Project: ready.";
						break;
					case ProjectContext.RUNNING:
						pc.exec(ParsingController.COMMAND.RUN);
						dc.exec(DownloadController.COMMAND.RUN);
						cc.isModified=true;
						statusMsg="Project: running...";
						break;
					case ProjectContext.SUSPENDED:
						pc.exec(ParsingController.COMMAND.SUSPEND);
						dc.exec(DownloadController.COMMAND.SUSPEND);
						statusMsg="Project: paused.";
						break;
					case ProjectContext.RESUMED:
						pc.exec(ParsingController.COMMAND.RESUME);
						dc.exec(DownloadController.COMMAND.RESUME);
						cc.isModified=true;
						cc.currentState=ProjectContext.RUNNING;
						statusMsg="Project: running...";
						break;
					case ProjectContext.STOPPED:
						pc.exec(ParsingController.COMMAND.STOP);
						dc.exec(DownloadController.COMMAND.STOP);
						statusMsg="Project: stopped.";
						break;
					case ProjectContext.COMPLETED:
						pc.exec(ParsingController.COMMAND.STOP);
						dc.exec(DownloadController.COMMAND.STOP);
						statusMsg="Project: completed!";
						break;
					case ProjectContext.RESTARTED:
						stopCurrentRunningProject();
						JobType mainJob=cc.getCurrentMainJob();
						// Deletes the current main job's subtree and history. When mainJob is
						// null, deleteJobFromLinkStructure returns at once.
						delegateDeleteJob(mainJob);
						if(mainJob!=null)
							projectContext.mainJobAdapter.backwardMainJob();
						pc.exec(ParsingController.COMMAND.RESTART);
						dc.exec(DownloadController.COMMAND.RESTART);
						cc.isModified=true;
						cc.currentState=ProjectContext.RUNNING;
						statusMsg="Project: running...";
						break;
					case ProjectContext.RESTARTED_ALL:
						stopCurrentRunningProject();
						getLinkStructureTree().Nodes.Clear();
						pc.exec(ParsingController.COMMAND.RESTART_ALL);
						dc.exec(DownloadController.COMMAND.RESTART_ALL);
						cc.isModified=true;
						cc.currentState=ProjectContext.RUNNING;
						statusMsg="Project: running...";
						break;
				}
			}
			// The views get the controllers actually in use, including any created above.
			statisticsPanel.updateContexts(cc, pc, dc);
			menuBarView.updateContexts(cc, pc, dc);
			toolBarView.updateContexts(cc, pc, dc);
			this.displayStatusMsg(statusMsg);
			updateNotifyIconText(statusMsg);
		}

		/// <summary>
		/// The prefix is 27 characters and the longest status set in this file is 19, which keeps
		/// the text within WinForms' 63-character limit for NotifyIcon.Text.
		/// </summary>
		public void updateNotifyIconText(String status) {
			notifyIcon.Text=
				InternetSpiderDownload.APPLICATION_NAME
				+" - "+status;
		}

		/// <summary> Static method to allow load an image file directly into imagelist. </summary>
		public static void loadImage(ImageList imageList, string path) {
			// A file that fails to load is skipped silently, so the indices of images added after
			// it shift down by one.
			try {
				imageList.Images.Add(Image.FromFile(path));
			} catch (Exception ){
			}
		}
		/// <summary> Sets up the application, set the behaviors for interface elements. </summary>
		protected void setup() {
			menuBarView=new MenuBarView(this);
			this.Menu=menuBarView;
			//--toolbar
			this.Controls.Add(toolBarView=new ToolBarView(this));
			//--end

			webBrowser=new WebBrowser(this);
			tabPageBrowser.Controls.Add(webBrowser);
			statisticsPanel=new StatisticsPanel(this);
			tabPageStatistics.Controls.Add(statisticsPanel);
			addContextMenuToTreeview();
			// OnLoad reapplies the saved position and size once the form is first shown.
			this.Load+=new EventHandler(OnLoad);
		}

		/// <summary>
		/// Mono scales the window to its font when it is first shown, so the saved position and
		/// size are applied again afterwards; otherwise the window grows at each start.
		/// </summary>
		private void OnLoad(object sender, EventArgs e) {
			this.Location=applicationContext.windowPosition;
			this.Size=applicationContext.windowSize;
		}

		/// <summary> Clean up any resources being used. </summary>
		/// <param name="disposing">
		///		true if managed resources should be disposed;
		///		otherwise, false.
		///	</param>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
				// The views are not in components, so they are disposed here, and disposing
				// notifyIcon removes the tray icon.
				toolBarView.Dispose();
				menuBarView.Dispose();
				treeViewLinkStructures.Dispose();
				webBrowser.Dispose();
				statisticsPanel.Dispose();
				notifyIcon.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InternetSpiderDownload));
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.treeViewLinkStructures = new System.Windows.Forms.TreeView();
			this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
			this.splitter = new System.Windows.Forms.Splitter();
			this.panelCentral = new System.Windows.Forms.Panel();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageBrowser = new System.Windows.Forms.TabPage();
			this.tabPageStatistics = new System.Windows.Forms.TabPage();
			this.imageListTabControl = new System.Windows.Forms.ImageList(this.components);
			this.imageListToolbar = new System.Windows.Forms.ImageList(this.components);
			this.panelCentral.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon
			// 
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "";
			this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 415);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(704, 22);
			this.statusBar.TabIndex = 1;
			this.statusBar.Text = "Initializing ...";
			// 
			// treeViewLinkStructures
			// 
			this.treeViewLinkStructures.BackColor = System.Drawing.SystemColors.Window;
			this.treeViewLinkStructures.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeViewLinkStructures.ImageList = this.imageListTreeView;
			this.treeViewLinkStructures.Name = "treeViewLinkStructures";
			this.treeViewLinkStructures.Size = new System.Drawing.Size(208, 415);
			this.treeViewLinkStructures.TabIndex = 2;
			this.treeViewLinkStructures.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewLinkStructures_MouseDown);
			// 
			// imageListTreeView
			// 
			this.imageListTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageListTreeView.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
			this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splitter
			// 
			this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter.Location = new System.Drawing.Point(208, 0);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(5, 415);
			this.splitter.TabIndex = 3;
			this.splitter.TabStop = false;
			// 
			// panelCentral
			// 
			this.panelCentral.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.tabControl});
			this.panelCentral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCentral.Location = new System.Drawing.Point(213, 0);
			this.panelCentral.Name = "panelCentral";
			this.panelCentral.Size = new System.Drawing.Size(491, 415);
			this.panelCentral.TabIndex = 4;
			// 
			// tabControl
			// 
			this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.tabPageBrowser,
																					 this.tabPageStatistics});
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.ImageList = this.imageListTabControl;
			this.tabControl.Name = "tabControl";
			this.tabControl.Padding = new System.Drawing.Point(0, 0);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.ShowToolTips = true;
			this.tabControl.Size = new System.Drawing.Size(491, 415);
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl.TabIndex = 0;
			// 
			// tabPageBrowser
			// 
			this.tabPageBrowser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tabPageBrowser.ImageIndex = 0;
			this.tabPageBrowser.Location = new System.Drawing.Point(4, 23);
			this.tabPageBrowser.Name = "tabPageBrowser";
			this.tabPageBrowser.Size = new System.Drawing.Size(483, 388);
			this.tabPageBrowser.TabIndex = 0;
			this.tabPageBrowser.Text = "Browser";
			this.tabPageBrowser.ToolTipText = "Web/file browser";
			// 
			// tabPageStatistics
			// 
			this.tabPageStatistics.AutoScroll = true;
			this.tabPageStatistics.ImageIndex = 1;
			this.tabPageStatistics.Location = new System.Drawing.Point(4, 23);
			this.tabPageStatistics.Name = "tabPageStatistics";
			this.tabPageStatistics.Size = new System.Drawing.Size(483, 388);
			this.tabPageStatistics.TabIndex = 1;
			this.tabPageStatistics.Text = "Project Info";
			this.tabPageStatistics.ToolTipText = "Project information";
			// 
			// imageListTabControl
			// 
			this.imageListTabControl.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageListTabControl.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTabControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabControl.ImageStream")));
			this.imageListTabControl.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListToolbar
			// 
			this.imageListToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageListToolbar.ImageSize = new System.Drawing.Size(32, 32);
			this.imageListToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbar.ImageStream")));
			this.imageListToolbar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// InternetSpiderDownload
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(704, 437);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelCentral,
																		  this.splitter,
																		  this.treeViewLinkStructures,
																		  this.statusBar});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InternetSpiderDownload";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Resize += new System.EventHandler(this.OnResize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
			this.panelCentral.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point of the application.
		/// </summary>
		[STAThread]
		public static void Main(String[] args) {
			// The constructor shows the About form and leaves the main form hidden.
			InternetSpiderDownload ab=new InternetSpiderDownload();
			if(args.Length>0) {
				try {
					// A project named on the command line is opened before vR, so it is loaded
					// when the loop starts. If the open fails or throws, Main returns without
					// running vR and the program ends.
					if(!ab.menuBarView.getFileActions().handleCommandOpenProject(args[0], false)) return ;
				} catch(Exception ex) {
					MessageBox.Show(FileActions.MSG_ERROR_OPEN + "\n\n" + ex.Message, "Internet Spider Download");
					return;
				}
			}
			ab.vR();
		}

		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Closing hands over to FileActions.handleCommandExit. The CancelEventArgs is not
			// passed on.
			FileActions.handleCommandExit(this);
		}

		private void OnResize(object sender, System.EventArgs e) {
			// In tray mode, minimizing hides the form so it is reachable only through the tray
			// icon.
			if(notifyIcon.Visible && WindowState==FormWindowState.Minimized) {
				this.Hide();
			}
		}

		/// <summary>
		/// Recreates the browser control but keeps its URL. The old control is removed from the tab
		/// page before it is disposed.
		/// </summary>
		public void reloadWebBrowser() {
			String url=webBrowser.getURL();
			tabPageBrowser.Controls.Remove(webBrowser);
			webBrowser.Dispose();
			webBrowser=new WebBrowser(this);
			webBrowser.setURL(url);
			tabPageBrowser.Controls.Add(webBrowser);
		}

		/// <summary>
		/// Going to the tray minimizes the form and hides it from the taskbar. Leaving the tray
		/// shows the taskbar entry again and recreates the browser.
		/// </summary>
		public void notifyIconVisible(Boolean isToTray) {
			if(isToTray) {
				WindowState=FormWindowState.Minimized;
				notifyIcon.Visible=true;
				ShowInTaskbar=false;
			} else {
				notifyIcon.Visible=false;
				ShowInTaskbar=true;
				reloadWebBrowser();
			}
		}

		private void notifyIcon_Click(object sender, System.EventArgs e) {
			// Under Mono a window hidden in the tray reports Normal, so being hidden counts too.
			if(!Visible || WindowState==FormWindowState.Minimized) {
				// The browser is recreated before the form is shown again, as in
				// notifyIconVisible(false).
				reloadWebBrowser();
				Show();
				WindowState=FormWindowState.Maximized;
			}
			Activate();
			BringToFront();
		}

		/// <summary>
		/// Jobs with no queue, such as main jobs, and parsing jobs get the page icon (0). Every
		/// other queue type gets the media icon (1).
		/// </summary>
		public int getJobImageIndex(JobType job) {
			if(job.queue==null||job.queue.jobType==JobQueue.JOB_TYPE_PARSING)
				return InternetSpiderDownload.LINK_STRUCTURE_TREE_PAGE;
			return InternetSpiderDownload.LINK_STRUCTURE_TREE_MEDIA;
		}

		/// <summary>
		/// Queue type 1 gets the media icon, and any other type the page icon.
		/// LINK_STRUCTURE_TREE_ROOT and LINK_STRUCTURE_TREE_PAGE are both 0, so roots and pages
		/// share an icon.
		/// </summary>
		public int getTreeViewImageIndex(JobQueue q) {
			switch(q.jobType) {
				case 1:
					return InternetSpiderDownload.LINK_STRUCTURE_TREE_MEDIA;
				default:
					return InternetSpiderDownload.LINK_STRUCTURE_TREE_PAGE;
			}
		}

		/// <summary>
		/// Each link becomes a Job and a TreeNode that point at each other through Tag and
		/// treeNode. The job is enqueued and the node appended under the parent's node. BeginUpdate
		/// and EndUpdate batch the redraw. A null parent adds and enqueues nothing.
		/// </summary>
		protected void addJobsToLinkStructure(short level, ArrayList linkInfoList, JobQueue jobQueue, JobType parentJob) {
			if(parentJob==null) return;
			int size=linkInfoList.Count;
			treeViewLinkStructures.BeginUpdate();
			for(int i=0; i<size; i++) {
				LinkInfo linkInfo=(LinkInfo)linkInfoList[i];
				int idx=getTreeViewImageIndex(jobQueue);
				TreeNode treeNode=new TreeNode(linkInfo.url, idx, idx);
				Job childJob=new Job(level,
					linkInfo.url, linkInfo.description, treeNode);
				treeNode.Tag=childJob;
				jobQueue.enqueue(childJob);
				parentJob.treeNode.Nodes.Add(treeNode);
			}
			treeViewLinkStructures.EndUpdate();
		}

		/// <summary>
		/// Creates a top-level node with icon 0 and links it to the job both ways.
		/// </summary>
		protected void addMainJobToLinkStructure(JobType mainJob) {
			if(mainJob==null) return;
			TreeNode treeNode=new TreeNode(mainJob.url, 0, 0);
			treeNode.Tag=mainJob;
			mainJob.treeNode=treeNode;
			treeViewLinkStructures.Nodes.Add(treeNode);
		}

		/// <summary>
		/// A running project is suspended first so the controllers stop working on the queues
		/// during the delete, then set to RESUMED, which updateContexts turns back into RUNNING.
		/// Deleting the current main job moves the adapter forward. If the delete throws, the node
		/// is at least taken out of the tree. projectContext must be non-null.
		/// </summary>
		protected void deleteJobFromLinkStructure(JobType job) {
			if(job==null||job.treeNode==null) return;
			bool restart=false;
			if(projectContext.isRunning()) {
				getProjectContext().currentState=ProjectContext.SUSPENDED;
				updateContexts(getProjectContext(),
					getParsingController(),
					getDownloadController()
					);
				restart=true;
			}
			try {
				JobType pMainJob=projectContext.mainJobAdapter.getParentMainJob(job);

				deleteJobWithChildrenAndHistory(job.treeNode, pMainJob);
				projectContext.isModified=true;
				if(job==projectContext.mainJobAdapter.getCurrentMainJob())
					projectContext.mainJobAdapter.forwardMainJob();
			} catch(Exception ) {
				if(job.treeNode!=null && job.treeNode.TreeView!=null)
					job.treeNode.Remove();
			}
			if(restart) {
				getProjectContext().currentState=ProjectContext.RESUMED;
				updateContexts(getProjectContext(),
					getParsingController(),
					getDownloadController()
					);
			}
		}

		/// <summary>
		/// The node text still holds the old URL, so it is read before being overwritten. For an
		/// old value of a and a new one of b, the history loses a and b, gains b, and the node
		/// shows b. An unchanged URL is removed and added back once, which leaves it in place.
		/// </summary>
		protected void editJobFromLinkStructure(JobType job) {
			JobType parentMainJob=projectContext.mainJobAdapter.getParentMainJob(job);
			projectContext.mainJobAdapter.removeParsedLink(job.treeNode.Text, parentMainJob);
			projectContext.mainJobAdapter.removeParsedLink(job.url, parentMainJob);
			projectContext.mainJobAdapter.addParsedLink(job.url, parentMainJob);
			job.treeNode.Text=job.url;
		}

		/// <summary>
		/// Removes the job from its queue, or for a job with no queue detaches the node and frees
		/// the job, then drops the URL from the main job's history and recurses into the children.
		/// The loop always takes Nodes[0], so it ends only if each call detaches that child from n.
		/// </summary>
		protected void deleteJobWithChildrenAndHistory(TreeNode n, JobType mainJob) {
			if(n==null||n.Tag==null)
				return;
			JobType v=(JobType)n.Tag;
			if(v.queue!=null)
				v.queue.delete(v);
			else {
				n.Remove();
				v.free();
			}
			projectContext.mainJobAdapter.removeParsedLink(v.url, mainJob);
			while(n.Nodes.Count>0)
				deleteJobWithChildrenAndHistory(n.Nodes[0], mainJob);
		}


		/// <summary>
		/// The array order fixes the indices used in onTreeViewContextMenuPopup. Browse is 0, Copy
		/// 2, Edit 4, Delete 5, Retry 6, Expand All 8, Collapse All 9 and Properties 11, and the
		/// separators take the rest.
		/// </summary>
		protected void addContextMenuToTreeview() {
			MenuItem browse=new MenuItem("Browse", new EventHandler(onTreeViewBrowseClicked));
			MenuItem copy=new MenuItem("Copy", new EventHandler(onTreeViewCopyClicked));
			MenuItem edit=new MenuItem("Edit", new EventHandler(onTreeViewEditClicked));
			MenuItem properties=new MenuItem("Properties", new EventHandler(onTreeViewPropertiesClicked));
			MenuItem expand=new MenuItem("Expand All", new EventHandler(onTreeViewExpandAllClicked));
			MenuItem collapse=new MenuItem("Collapse All", new EventHandler(onTreeViewCollapseAllClicked));
			MenuItem delete=new MenuItem("Delete", new EventHandler(onTreeViewDeleteClicked));
			MenuItem retry=new MenuItem("Retry", new EventHandler(onTreeViewRetryClicked));
			treeViewLinkStructures.ContextMenu=
				new ContextMenu(
				new MenuItem[] {
								   browse, new MenuItem("-"),
								   copy, new MenuItem("-"),
								   edit, delete, retry, new MenuItem("-"),
								   expand, collapse, new MenuItem("-"),
								   properties
							   }
				);
			treeViewLinkStructures.ContextMenu.Popup+=new EventHandler(onTreeViewContextMenuPopup);
		}

		protected void onTreeViewContextMenuPopup(object sender, EventArgs e) {
			Menu.MenuItemCollection mis=treeViewLinkStructures.ContextMenu.MenuItems;
			// Expand and Collapse need only a non-empty tree. The item actions also need a
			// selected node, and Retry depends on that node's job.
			if(treeViewLinkStructures.Nodes.Count>0) {
				mis[8].Enabled=true;
				mis[9].Enabled=true;
				if(treeViewLinkStructures.SelectedNode!=null) {
					mis[0].Enabled=true;
					mis[2].Enabled=true;
					mis[4].Enabled=true;
					mis[5].Enabled=true;
					// Every node's Tag is expected to hold a JobType.
					if(((JobType)treeViewLinkStructures.SelectedNode.Tag).isRetryable())
						mis[6].Enabled=true;
					else
						mis[6].Enabled=false;
					mis[11].Enabled=true;
				} else {
					mis[0].Enabled=false;
					mis[2].Enabled=false;
					mis[4].Enabled=false;
					mis[5].Enabled=false;
					mis[6].Enabled=false;
					mis[11].Enabled=false;
				}
			} else {
				mis[0].Enabled=false;
				mis[2].Enabled=false;
				mis[4].Enabled=false;
				mis[5].Enabled=false;
				mis[6].Enabled=false;
				mis[8].Enabled=false;
				mis[9].Enabled=false;
				mis[11].Enabled=false;
			}
		}

		/// <summary>
		/// A parsing job goes back to the pending parsing queue and any other queued job to the
		/// pending download queue. Jobs without a queue, such as main jobs, are ignored.
		/// </summary>
		protected void onTreeViewRetryClicked(object sender, EventArgs args) {
			if(treeViewLinkStructures.SelectedNode==null)
				return;
			JobType job=(JobType)treeViewLinkStructures.SelectedNode.Tag;
			if(job==null||job.queue==null) return;
			JobQueue jobQueue=(job.queue.jobType==JobQueue.JOB_TYPE_PARSING)?
					projectContext.pendingParsingJobQueue: projectContext.pendingDownloadJobQueue;
			RetryJob.retry(job, null, jobQueue, projectContext);
		}

		/// <summary>
		/// The node text is the job's URL. Passing true keeps the data on the clipboard after the
		/// program exits.
		/// </summary>
		protected void onTreeViewCopyClicked(object sender, EventArgs e) {
			if(treeViewLinkStructures.SelectedNode!=null)
				Clipboard.SetDataObject(treeViewLinkStructures.SelectedNode.Text, true);
		}

		protected void onTreeViewBrowseClicked(object sender, EventArgs e) {
			if(treeViewLinkStructures.SelectedNode!=null)
				browse((JobType)treeViewLinkStructures.SelectedNode.Tag);
		}

		protected void onTreeViewEditClicked(object sender, EventArgs e) {
			if(treeViewLinkStructures.SelectedNode!=null && projectContext!=null) {
				Job job=(Job)treeViewLinkStructures.SelectedNode.Tag;
				JobPropertiesForm editJobPropertiesForm=new JobPropertiesForm(JobPropertiesForm.EDIT_MODE, job);
				editJobPropertiesForm.ShowDialog(this);
				editJobPropertiesForm.Dispose();
				// Runs once the dialog closes, whatever the user did in it.
				delegateEditJob(job);
			}
		}

		protected void onTreeViewPropertiesClicked(object sender, EventArgs e) {
			if(treeViewLinkStructures.SelectedNode!=null && projectContext!=null) {
				JobPropertiesForm viewJobPropertiesForm=new JobPropertiesForm(JobPropertiesForm.VIEW_ONLY_MODE, (Job)treeViewLinkStructures.SelectedNode.Tag);
				viewJobPropertiesForm.ShowDialog(this);
				viewJobPropertiesForm.Dispose();
			}
		}

		protected void onTreeViewExpandAllClicked(object sender, EventArgs e) {
			treeViewLinkStructures.ExpandAll();
		}

		protected void onTreeViewCollapseAllClicked(object sender, EventArgs e) {
			treeViewLinkStructures.CollapseAll();
		}

		protected void onTreeViewDeleteClicked(object sender, EventArgs e) {
			if(treeViewLinkStructures.SelectedNode!=null) {
				// Deletion goes through the delegate, so a running project is suspended and
				// resumed around it.
				if(DialogResult.Yes==MessageBox.Show(this, "Are you sure to delete the selected job(s)?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
					delegateDeleteJob((JobType)treeViewLinkStructures.SelectedNode.Tag);
			}
		}
		/// <summary>
		/// A right-click selects the node under the pointer, so context-menu actions apply to it.
		/// Clicking empty space clears the selection, which disables the node items in the popup.
		/// </summary>
		private void treeViewLinkStructures_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			((TreeView)sender).SelectedNode=((TreeView)sender).GetNodeAt(e.X, e.Y);
		}
	}
}
