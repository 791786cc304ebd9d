/*
 * Handles the View menu: each known item flips one boolean in the shared view options and applies
 * the new value to its window part or the tray icon, then refreshes the menu's check marks. Any
 * other sender returns before the refresh.
 */
using System;

using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller
{
	/// <summary>
	/// The View menu: each item toggles its view option, shows the result and refreshes the check
	/// marks. The options are kept in the configuration file at exit.
	/// </summary>
	public class ViewActions : IActionListener
	{
		protected InternetSpiderDownload mainApp;

		public ViewActions(InternetSpiderDownload mainApp)
		{
			this.mainApp = mainApp;
		}

		public void actionPerformed(object sender, EventArgs args)
		{
			MenuBarView menuView = mainApp.getMenuBarView();
			// This is a reference to the application context's own options object, so each flip
			// changes the stored option and not a copy.
			ViewOptions viewOptions = mainApp.getApplicationContext().viewOptions;

			if (sender == menuView.menuItemToolbar)
			{
				// Flip first and apply second, so the part shown matches the stored option.
				viewOptions.toolbarVisible = !viewOptions.toolbarVisible;
				mainApp.getToolBarView().Visible = viewOptions.toolbarVisible;
			}
			else if (sender == menuView.menuItemLinkStructureTree)
			{
				viewOptions.linkStructureTreeVisible = !viewOptions.linkStructureTreeVisible;
				mainApp.getLinkStructureTree().Visible = viewOptions.linkStructureTreeVisible;
			}
			else if (sender == menuView.menuItemStatusBar)
			{
				viewOptions.statusBarVisible = !viewOptions.statusBarVisible;
				mainApp.getStatusBar().Visible = viewOptions.statusBarVisible;
			}
			else if (sender == menuView.menuItemMinimizeToSystemTray)
			{
				viewOptions.minimizedToSystemTray = !viewOptions.minimizedToSystemTray;
				mainApp.notifyIconVisible(viewOptions.minimizedToSystemTray);
			}
			else
			{
				return;
			}
			// Runs after the flip, so the check marks read the new values.
			menuView.updateContexts(mainApp.getProjectContext(), mainApp.getParsingController(), mainApp.getDownloadController());
		}
	}
}
