/*
 * Routes menu and toolbar clicks to handlers that each open the application options dialog
 * modally, owned by the main window, with a chosen tab already selected.
 */
using System;
using System.Windows.Forms;

using Velrinia.Application.InternetSpiderDownload.UserInterface.View;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller 
{
	public class EditActions : IActionListener
	{
		protected InternetSpiderDownload mainApp;
		
		public EditActions(InternetSpiderDownload mainApp)
		{
			this.mainApp = mainApp;
		}
		
		#region IActionListener Members (observer pattern)

		/// <summary>
		/// The sender is matched by reference against the main app's menu items and the toolbar's
		/// options button. Options is reachable from both. A sender that matches none of them is
		/// ignored.
		/// </summary>
		public void actionPerformed(object sender, EventArgs args)
		{
            MenuBarView menuView = mainApp.getMenuBarView();

            if (sender == menuView.menuItemFavorites)
			{
				this.handleCommandFavorites();
			}
            else if (sender == menuView.menuItemProxy)
            {
                this.handleCommandProxy();
            }
            else if (sender == menuView.menuItemMemoryLimit)
            {
                this.handleCommandFreeMemoryLimit();
            }
            else if (sender == menuView.menuItemOptions ||
				sender == mainApp.getToolBarView().toolBarButtonOptions)
			{
				this.handleCommandOptions();
			}
		}
		
		#endregion
		
        /// <summary>
        /// Each handler builds a fresh dialog and selects its tab before ShowDialog, which blocks
        /// until the dialog closes.
        /// </summary>
        public void handleCommandFavorites()
        {
            ApplicationOptionForm dlg = new ApplicationOptionForm(mainApp);
            dlg.selectMyFavoritesTabPage();
            dlg.ShowDialog(mainApp);
        }

        public void handleCommandProxy()
        {
            ApplicationOptionForm dlg = new ApplicationOptionForm(mainApp);
            dlg.selectProxyServerTabPage();
            dlg.ShowDialog(mainApp);
        }

        public void handleCommandFreeMemoryLimit()
        {
            ApplicationOptionForm dlg = new ApplicationOptionForm(mainApp);
            dlg.selectMemoryTabPage();
            dlg.ShowDialog(mainApp);
        }

		/// <summary>
		/// No tab is selected here, so the dialog opens as its constructor leaves it.
		/// </summary>
		public void handleCommandOptions()
		{
            ApplicationOptionForm dlg = new ApplicationOptionForm(mainApp);
			dlg.ShowDialog(mainApp);
		}
	}
}
