using System;
using System.Management;

using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;


namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View {
	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public sealed partial class AboutForm : System.Windows.Forms.Form {
		public const string HOME_PAGE_URL = "http://www.vendor.example/?pid=001";
		public static AboutForm splashAboutForm = null;
		public static Thread splashAboutFormThread = null;
		private System.Windows.Forms.Label labelRegistrant;
		private System.Windows.Forms.LinkLabel linkLabelHomeSite;
		private System.Windows.Forms.LinkLabel linkLabelSupportForm;
		private System.ComponentModel.Container components = null;

		public AboutForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Set after InitializeComponent, which is where the label is created.
			labelRegistrant.Text = InternetSpiderDownload.getR();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// An instance already held is reused unless it was closed, which disposes it.
		/// Application.Run blocks this thread until the form closes.
		/// </summary>
		static void showSplashForm() {
			if (splashAboutForm == null || splashAboutForm.IsDisposed) {
				splashAboutForm = new AboutForm();
			}
			System.Windows.Forms.Application.Run(splashAboutForm);
		}

		/// <summary>
		/// Only one about thread is kept. Any earlier one is closed before a new one starts.
		/// </summary>
		public static void show() {
			// Close aleady opened
			if (AboutForm.splashAboutFormThread != null) {
				AboutForm.close();
			}
			AboutForm.splashAboutFormThread = new Thread(new ThreadStart(AboutForm.showSplashForm));
			// As a background thread it does not keep the process alive once the main forms exit.
			AboutForm.splashAboutFormThread.IsBackground = true;
			// Windows Forms needs a single-threaded apartment for its message loop.
			AboutForm.splashAboutFormThread.ApartmentState = ApartmentState.STA;
			AboutForm.splashAboutFormThread.Start();
		}

		/// <summary>
		/// The splash belongs to its own thread: it is closed there, once it is up, and the thread's
		/// message loop then ends by itself. Closing or aborting it from this thread breaks Mono's
		/// window driver.
		/// </summary>
		public static void close() {
			Thread splashThread = AboutForm.splashAboutFormThread;
			if (splashThread == null) {
				return;
			}
			while (splashThread.IsAlive && (AboutForm.splashAboutForm == null || !AboutForm.splashAboutForm.IsHandleCreated)) {
				Thread.Sleep(10);
			}
			if (splashThread.IsAlive) {
				AboutForm.splashAboutForm.BeginInvoke(new MethodInvoker(AboutForm.splashAboutForm.Close));
				splashThread.Join();
			}
			// Cleared so the next show builds a new form instead of reusing a disposed one.
			AboutForm.splashAboutForm = null;
			AboutForm.splashAboutFormThread = null;
		}

		private void AboutForm_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// With no browser given, the address opens through the shell's default handler. Any
		/// failure to open is ignored.
		/// </summary>
		public static void handleCommandSupport(WebBrowser wb) {
			string strURL = "http://www.vendor.example/support/?pid=001&v=2.3&trial=1";

			try {
				if (wb == null) {
					System.Diagnostics.Process.Start(strURL);
				} else {
					wb.setURL(strURL);
				}
			} catch(Exception) {
				;
			}
		}

		private void linkLabelHomeSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				System.Diagnostics.Process.Start(HOME_PAGE_URL);
			} catch(Exception) {
				;
			}
		}

		private void linkLabelSupportForm_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			AboutForm.handleCommandSupport(null);
		}
	}
}
