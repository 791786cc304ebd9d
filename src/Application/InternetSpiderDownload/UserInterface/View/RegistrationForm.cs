/*
 * Registration dialog that works with the owning InternetSpiderDownload object. Register passes
 * the typed user name and key to its vR method. On a true result the dialog shows a thank-you
 * message, hands the same two strings to sR and closes with OK; otherwise it shows a warning. Buy
 * Now opens a purchase URL, and Cancel closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Velrinia.Utility.Windows;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	public sealed partial class RegistrationForm : Form {
		public const string BUY_NOW_URL = "http://www.vendor.example/buy/";
		private const string RM = "Thank you very much for registering and supporting our products!";
		private const string IRM = "Sorry, the registration information is invalid!\n" + "To avoid typing errors, please copy and paste your registration information into the appropriate boxes."; 
		
		private System.Windows.Forms.Label  labelThankyou;
		private System.Windows.Forms.Label  labelUserObligation;
		private System.Windows.Forms.Label  labelRegInstruction;
		private System.Windows.Forms.Label  labelRegInstruction2;
		private System.Windows.Forms.Label  labelUserName;
		private System.Windows.Forms.Label  labelRegKey;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.TextBox textBoxRegistrationKey;
		private System.Windows.Forms.Button buttonRegister;
		private System.Windows.Forms.Button buttonBuyNow;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.PictureBox pictureBox;

		private InternetSpiderDownload mainApp;

		private System.ComponentModel.Container components = null;

		public RegistrationForm(InternetSpiderDownload mainApp) {
			this.mainApp = mainApp;
			// The labels exist only after InitializeComponent, so the title suffix and the control
			// styling must come after this call.
			InitializeComponent();
			
			this.Text = "Internet Spider Download - Registration"; 
			labelThankyou.Text +=  "Internet Spider Download";
			WinXPControlStyle.apply(Controls);
		}

		/// <summary>
		/// Designer components are released only on explicit disposal.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void buttonRegister_Click(object sender, EventArgs e) {
			// The text box values are read again for sR, so both calls get the same strings.
			// Setting DialogResult closes the form when it was shown with ShowDialog.
			if (mainApp.vR(textBoxUserName.Text,textBoxRegistrationKey.Text)) {
				MessageBox.Show(mainApp, 
						RM, "Internet Spider Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
				mainApp.sR(textBoxUserName.Text,textBoxRegistrationKey.Text);
				DialogResult = System.Windows.Forms.DialogResult.OK;
			} else {
				// No DialogResult is set here, so the form stays open for another attempt.
				MessageBox.Show(mainApp, 
						IRM, "Internet Spider Download", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void buttonBuyNow_Click(object sender, EventArgs e) {
			// Any failure to launch the URL is caught and ignored, so the user sees no error.
			try {
				Process.Start(BUY_NOW_URL);
			} catch (Exception) {
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
	}
}
