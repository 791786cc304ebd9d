using System;
using System.Diagnostics;

using Velrinia.Application.InternetSpiderDownload.UserInterface.View;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller
{
	/// <summary>
	/// The Help menu: the support page in the Browser tab, the home page, the About box and a
	/// message telling a friend about the program.
	/// </summary>
	public class HelpActions : IActionListener
	{
		protected InternetSpiderDownload mainApp;

		public HelpActions(InternetSpiderDownload mainApp)
		{
			this.mainApp = mainApp;
		}

		public void actionPerformed(object sender, EventArgs args)
		{
			MenuBarView menuView = mainApp.getMenuBarView();

			if (sender == menuView.menuItemHelpTopics)
			{
				AboutForm.handleCommandSupport(mainApp.getWebBrowser());
				mainApp.viewBrowser();
			}
			else if (sender == menuView.menuItemWeb)
			{
				openWithSystem(AboutForm.HOME_PAGE_URL);
			}
			else if (sender == menuView.menuItemAbout)
			{
				AboutForm aboutForm = new AboutForm();
				aboutForm.ShowDialog(mainApp);
				aboutForm.Dispose();
			}
			else if (sender == menuView.menuItemTellaFriend)
			{
				openWithSystem(getTellAFriendAddress());
			}
		}

		/// <summary>
		/// A mailto: address whose subject names the program and whose body gives its home page.
		/// </summary>
		public static string getTellAFriendAddress()
		{
			return "mailto:?subject=" + Uri.EscapeDataString(InternetSpiderDownload.APPLICATION_NAME)
				+ "&body=" + Uri.EscapeDataString("Have a look at " + InternetSpiderDownload.APPLICATION_NAME
				+ ": " + AboutForm.HOME_PAGE_URL);
		}

		/// <summary>
		/// Hands the address to the system's handler; a failure to open it is ignored.
		/// </summary>
		public static void openWithSystem(string address)
		{
			try
			{
				Process.Start(address);
			}
			catch (Exception)
			{
			}
		}
	}
}
