using System;

using Velrinia.Application.InternetSpiderDownload.UserInterface.View;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller
{
	/// <summary>
	/// The Registration menu: the order page and the registration dialog.
	/// </summary>
	public class RegistrationActions : IActionListener
	{
		protected InternetSpiderDownload mainApp;

		public RegistrationActions(InternetSpiderDownload mainApp)
		{
			this.mainApp = mainApp;
		}

		public void actionPerformed(object sender, EventArgs args)
		{
			MenuBarView menuView = mainApp.getMenuBarView();

			if (sender == menuView.menuItemOrderOnline)
			{
				handleCommandOrderOnline();
			}
			else if (sender == menuView.menuItemRegister)
			{
				RegistrationForm registrationForm = new RegistrationForm(mainApp);
				registrationForm.ShowDialog(mainApp);
				registrationForm.Dispose();
			}
		}

		/// <summary>
		/// Opens the page where the program is bought.
		/// </summary>
		public static void handleCommandOrderOnline()
		{
			HelpActions.openWithSystem(RegistrationForm.BUY_NOW_URL);
		}
	}
}
