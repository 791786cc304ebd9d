/*
 * Wizard step that collects starting addresses, one per line, plus an optional login for the
 * project. validateInputs rewrites the address box with every non-blank line normalized by
 * validateInternetAddress. It fails on an empty box or on the first line that cannot be
 * normalized. nextButtonActionPerformed rebuilds the project's start jobs and authentication from
 * scratch. updateProperties instead merges the box with the jobs mainJobAdapter already holds,
 * asking before each removal and sending removals to the main application's delete-job delegate.
 * loadReferredModel fills the box and the login fields from the context.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.Utility.Windows;
using Velrinia.WebSpider;
using Velrinia.WebSpider.JobManipulationDelegates;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Summary description for NewProjectStartingAddressStepForm.
	/// </summary>
	public partial class NewProjectStartingAddressStepForm : UserControl, INewProjectStepForm
	{
		/// <summary>
		/// Message prefixes; the offending or removed address is appended after them.
		/// </summary>
		public const string MSG_INVALID_INTERNET_ADDRESS
			= "Correct the following invalid Internet address to go on:\n\n";

		public const string MSG_INVALID_EMPTY_ADDRESS
			= "Enter at least one Internet address to continue.";

		public const string MSG_REMOVE_INTERNET_ADDRESS
			= "Are you sure to remove the following starting address and its associated information?\n\n";

		private System.Windows.Forms.Panel mainPanel;
		private System.Windows.Forms.Label labelStartAddress;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxLoginName;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.GroupBox groupBoxAccount;
		private System.Windows.Forms.Label labelUserName;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxAddress;
		private System.Windows.Forms.TextBox textBoxAddressList;
		private ProjectContext projectContext = null;
		private System.Windows.Forms.PictureBox pictureBoxStartingAddresses;
		private System.Windows.Forms.PictureBox pictureBoxUserAuthentication;
		private System.Windows.Forms.Label labelUserAuthenticationInfo;
		private System.Windows.Forms.PictureBox pictureBoxMyFavoriteUrls;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Used to read the favorites list and, on removal, to delete a job through the main
		/// application.
		/// </summary>
		private InternetSpiderDownload mainApp = null;

		public NewProjectStartingAddressStepForm(InternetSpiderDownload mainApp, ProjectContext cc)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			setToolTip();

			this.mainApp = mainApp;
			this.projectContext = cc;
			this.ActiveControl = textBoxAddressList;

			// With no favorites list, the picture box shows the first image of imageList and a
			// tooltip saying the list is empty. This replaces the tooltip setToolTip set just
			// above, and the click handler does nothing in that case.
			if(this.mainApp.getApplicationContext().myFavoritesOptions.myFavoriteURLs == null)
			{
				pictureBoxMyFavoriteUrls.Image = imageList.Images[0];
				toolTip.SetToolTip(pictureBoxMyFavoriteUrls, 
					"My Favorite URLs is currently empty.\n"
					+ "You may edit it later by selecting My Favorites from the Edit menu.");
			}

			WinXPControlStyle.apply(Controls);
		}

		protected void setToolTip()
		{
			toolTip.SetToolTip(
				textBoxAddressList, "Enter Internet addresses, one per line");
			toolTip.SetToolTip(
				pictureBoxMyFavoriteUrls, "Click to select from My Favorite URLs");
			toolTip.SetToolTip(
				textBoxLoginName, "Enter user name (blank if not needed)");
			toolTip.SetToolTip(
				textBoxPassword, "Enter user password (blank if not needed)");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public void dispose()
		{
			Dispose(true);
		}

		public Control getActiveControl()
		{
			return textBoxAddressList;
		}

		public string getStepInfo()
		{
			return "Enter the Starting Addresses";
		}

		public string getStepInfoExtra()
		{
			return "What Internet addresses would you prefer to explore and download data from?";
		}

		public void resetReferredModel()
		{
			// Empties every starting job and drops the login; nextButtonActionPerformed relies on
			// this to rebuild both from the box.
			projectContext.mainJobAdapter.clear();
			projectContext.webAuthentication = null;
		}

		public void loadReferredModel()
		{
			textBoxAddressList.Lines = projectContext.mainJobAdapter.getMainJobUrls();

			if(projectContext.webAuthentication != null)
			{
				// An encrypted stored login is decrypted in place before its name and password are
				// shown.
				if(projectContext.webAuthentication.getIsEncrypted())
				{
					projectContext.webAuthentication.decrypt();
				}

				textBoxLoginName.Text = projectContext.webAuthentication.getName();
				textBoxPassword.Text = projectContext.webAuthentication.getPassword();
			}
		}

		public bool updateProperties()
		{
			// validateInputs also normalizes the box, so the comparisons below work on normalized
			// URLs.
			if(!validateInputs()) return false;

			// add new starting addresses
			string[] newURLs = textBoxAddressList.Lines;
			string[] oldURLs = projectContext.mainJobAdapter.getMainJobUrls();
			if(newURLs != null)
			{
				foreach(string newURL in newURLs)
				{
					// Adds only lines not already held, so existing jobs keep their records.
					if(!projectContext.mainJobAdapter.isExisted(newURL))
					{
						projectContext.mainJobAdapter.add(new Job(
							0, newURL, null,null));
					}
				}

				// remove starting addresses
				foreach(string oldURL in oldURLs)
				{
					// An old URL is kept only if some new line equals it exactly; a difference in
					// case or a trailing slash counts as a removal.
					bool remove = true;
					foreach(string newURL in newURLs)
					{
						if(oldURL.Equals(newURL))
						{
							remove = false;
							break;
						}
					}

					if(remove)
					{
						// Yes deletes the job, No keeps it, Cancel stops the whole update.
						DialogResult result = MessageBox.Show(this, 
							MSG_REMOVE_INTERNET_ADDRESS 
							+ oldURL + "\r\n",
							NewProjectCreatorForm.getTopMostParent(this).Text,
							MessageBoxButtons.YesNoCancel, 
							MessageBoxIcon.Warning);

						// The job is looked up in the adapter and passed to the main application's
						// delete-job delegate through Invoke before the adapter entry is removed.
						if(result == DialogResult.Yes)
						{
							// remove job from job table of main datagrid
							mainApp.Invoke(mainApp.getDelegateDeleteJob(), 
								new object[] {projectContext.mainJobAdapter.getMainJob(oldURL)});
							// remove starting address and its record from starting
							// addresss table
							projectContext.mainJobAdapter.remove(oldURL);
						}
						else if(result == DialogResult.Cancel)
						{
							// Returning here undoes nothing: addresses already added above and
							// removals already confirmed stay as they are.
							return false;
						}
					}
				}
			}

			// A blank login name stores no authentication; a password alone is never kept.
			if(textBoxLoginName != null && !(textBoxLoginName.Text.Equals("")))
			{
				projectContext.webAuthentication = new Authentication(
					textBoxLoginName.Text, textBoxPassword.Text, "");
			}
			else
			{
				// a blank user name removes the login, as it does in the wizard
				projectContext.webAuthentication = null;
			}

			return true;
		}

		public bool nextButtonActionPerformed()
		{
			// Clearing first means addresses deleted from the box simply vanish, with no
			// confirmation, unlike in updateProperties. Because this runs before validateInputs, a
			// failed validation leaves the project with no jobs and no login.
			resetReferredModel();

			if(!validateInputs()) return false;

			// add new starting addresses
			foreach(string newURL in textBoxAddressList.Lines)
			{
				if(!projectContext.mainJobAdapter.isExisted(newURL))
				{
					projectContext.mainJobAdapter.add(new Job(
						0, newURL, null,null));
				}
			}

			// No else branch is needed, since resetReferredModel has already set the
			// authentication to null.
			if(textBoxLoginName != null && !(textBoxLoginName.Text.Equals("")))
			{
				projectContext.webAuthentication = new Authentication(
					textBoxLoginName.Text, textBoxPassword.Text, "");
			}

			return true;
		}

		public bool validateInputs()
		{
			// Trimming first makes a box holding only whitespace or line breaks count as empty.
			textBoxAddressList.Text = textBoxAddressList.Text.Trim();

			if(textBoxAddressList.Text.Equals(""))
			{
				MessageBox.Show(this, MSG_INVALID_EMPTY_ADDRESS,
					NewProjectCreatorForm.getTopMostParent(this).Text,
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);
			
				return false;
			}

			string validURLs = "";
			foreach(string internetAddress in textBoxAddressList.Lines)
			{
				// Blank lines between addresses are skipped rather than rejected.
				if(!internetAddress.Trim().Equals(""))
				{
					string validURL = validateInternetAddress(internetAddress);
					
					if(validURL == null)
					{
						MessageBox.Show(this, 
							MSG_INVALID_INTERNET_ADDRESS + internetAddress,
							NewProjectCreatorForm.getTopMostParent(this).Text,
							MessageBoxButtons.OK, 
							MessageBoxIcon.Information);

						return false;
					}

					validURLs = validURLs + validURL + "\r\n";
				}
			}

			// On success the box is replaced by the normalized addresses joined with CRLF, with
			// the trailing break trimmed.
			textBoxAddressList.Text = validURLs.Trim();

			return true;
		}

		public static string validateInternetAddress(string ia)
		{
			ia = ia.Trim();

			if(ia.StartsWith("www."))
			{
				ia = "http://" + ia;
			}

			try
			{
				ia = ia.TrimEnd(new char[]{'/'});

				int lastSlash = ia.LastIndexOf('/');
				if((ia.IndexOf(':') + 2 == lastSlash) 
					|| ((lastSlash != -1) && (ia.Substring(lastSlash).IndexOf('.') == -1)))
				{
					ia = ia + '/';
				}

				new Uri(ia);
				return ia;
			}
			catch(Exception)
			{
				return null;
			}
		}

		private void onMyFavoriteURLs_Click(object sender, EventArgs e)
		{
			if(mainApp.getApplicationContext().myFavoritesOptions.myFavoriteURLs == null)
			{
				return;
			}

			// The menu is built on the first click and reused afterwards, so favorites changed
			// later do not appear in it.
			if(pictureBoxMyFavoriteUrls.ContextMenu == null)
			{
				pictureBoxMyFavoriteUrls.ContextMenu = new ContextMenu();

				EventHandler eh = new EventHandler(handleMyFavoriteURLsMenuClicked);
				foreach(string favoriteURL in mainApp.getApplicationContext()
							.myFavoritesOptions.myFavoriteURLs)
				{
					pictureBoxMyFavoriteUrls.ContextMenu.MenuItems.Add(
						new MenuItem(favoriteURL, eh));
				}
			}

			// Opens the menu just below the picture box.
			pictureBoxMyFavoriteUrls.ContextMenu.Show(
				pictureBoxMyFavoriteUrls, new Point(0, pictureBoxMyFavoriteUrls.Height));
		}

		private void handleMyFavoriteURLsMenuClicked(object sender, EventArgs args)
		{
			if(sender is MenuItem)
			{
				string favoriteURL = ((MenuItem)sender).Text;
				textBoxAddressList.Text = textBoxAddressList.Text.Trim();
				if(textBoxAddressList.Text.Equals("http://"))
				{
					textBoxAddressList.Text = string.Empty;
				}

				if(!textBoxAddressList.Text.Equals(string.Empty))
				{
					favoriteURL = "\r\n" + favoriteURL;
				}

				textBoxAddressList.Text += favoriteURL;
			}
		}
	}
}
