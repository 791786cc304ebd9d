/*
 * Asks the user for a project's password in a modal dialog that also shows the stored hint. The
 * Authentication object is decrypted first if it is encrypted. OK compares the typed password with
 * the object's password and closes the dialog only on a match. Otherwise it warns and stays open.
 * Cancel closes with a Cancel result.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.Utility.Windows;
using Velrinia.WebSpider;

#endregion

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	public partial class ProjectAuthenticationForm : System.Windows.Forms.Form
	{
		public const string MSG_AUTHENTICATION_FAILED = "Project authentication failed!";
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Label labelHint;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.TextBox textBoxPasswordHint;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.PictureBox pictureBoxKeys;
		private Velrinia.WebSpider.Authentication projectAuthentication;
		private System.ComponentModel.Container components = null;

		public ProjectAuthenticationForm(Velrinia.WebSpider.Authentication projectAuthentication)
		{
			// Decryption happens before the object is stored and before its hint and password are
			// read.
			if (projectAuthentication.getIsEncrypted())
			{
				projectAuthentication.decrypt();
			}
			this.projectAuthentication = projectAuthentication;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.textBoxPasswordHint.Text = projectAuthentication.hint;
			WinXPControlStyle.apply(this.Controls); 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Only the typed text is trimmed, so " abc " matches a stored "abc", but the
			// comparison is case-sensitive.
			if (this.textBoxPassword.Text.Trim().Equals(this.projectAuthentication.getPassword()))
			{
				this.DialogResult = DialogResult.OK;
				return;
			}
			MessageBox.Show(this, MSG_AUTHENTICATION_FAILED, "Project Authentication", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// None keeps the modal dialog open so the user can retry.
			this.DialogResult = DialogResult.None;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}		
	}
}
