/*
 * Drives the main window's menu items with PerformClick and checks what they change: control
 * visibility, menu check marks and the application context's view options. Other tests cover Help
 * opening the support page in the Browser tab, the tell-a-friend mailto address, the system tray,
 * the splash form and registration. Each window test builds the form through TestSupport and
 * disposes it in finally.
 */
using System;
using System.Windows.Forms;
using Xunit;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Controller;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using MainForm = Velrinia.Application.InternetSpiderDownload.InternetSpiderDownload;

namespace InternetSpiderDownload.Tests
{
	public class MenuTests
	{
		[Fact]
		public void ViewMenuTogglesTheToolbarTreeAndStatusBar()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				MenuBarView menu = app.getMenuBarView();
				menu.menuItemToolbar.PerformClick();
				menu.menuItemLinkStructureTree.PerformClick();
				menu.menuItemStatusBar.PerformClick();

				// One click hides each of the three and clears the checks and toolbarVisible.
				Assert.False(app.getToolBarView().Visible);
				Assert.False(app.getLinkStructureTree().Visible);
				Assert.False(app.getStatusBar().Visible);
				Assert.False(app.getApplicationContext().viewOptions.toolbarVisible);
				Assert.False(menu.menuItemToolbar.Checked);
				Assert.False(menu.menuItemLinkStructureTree.Checked);

				// A second click shows the toolbar again.
				menu.menuItemToolbar.PerformClick();
				Assert.True(app.getToolBarView().Visible);
				Assert.True(menu.menuItemToolbar.Checked);
			}
			finally
			{
				app.Dispose();
			}
		}

		[Fact]
		public void HelpShowsTheSupportPageInTheBrowserTabAndTellAFriendWritesAMailtoAddress()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				MenuBarView menu = app.getMenuBarView();
				// Showing project info first means the Browser tab selected afterwards is Help's
				// doing.
				app.viewProjectInfo();
				menu.menuItemHelpTopics.PerformClick();
				Assert.Equal("http://www.vendor.example/support/?pid=001&v=2.3&trial=1", app.getWebBrowser().getURL());
				Assert.Equal("Browser", TestSupport.Field<TabControl>(app, "tabControl").SelectedTab.Text);

				// The address goes to the system, which opens nothing here; it is the one the handler builds.
				menu.menuItemTellaFriend.PerformClick();
				// Split at '?' and '&' and unescaped: a mailto with no recipient, then subject and
				// body.
				string[] parts = HelpActions.getTellAFriendAddress().Split('?', '&');
				Assert.Equal(new[] { "mailto:", "subject=" + MainForm.APPLICATION_NAME,
					"body=Have a look at " + MainForm.APPLICATION_NAME + ": " + AboutForm.HOME_PAGE_URL },
					Array.ConvertAll(parts, Uri.UnescapeDataString));
			}
			finally
			{
				app.Dispose();
			}
		}

		[Fact]
		public void MinimizeToSystemTrayHidesTheWindowAndTheTrayIconBringsItBack()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				MenuBarView menu = app.getMenuBarView();
				menu.menuItemMinimizeToSystemTray.PerformClick();
				// DoEvents lets the hide take effect before Visible is read.
				Application.DoEvents();
				Assert.False(app.Visible);
				Assert.True(app.getNotifyIcon().Visible);
				Assert.True(menu.menuItemMinimizeToSystemTray.Checked);

				// Calls the window's notifyIcon_Click handler, as a click on the tray icon would.
				TestSupport.Invoke(app, "notifyIcon_Click");
				Assert.True(app.Visible);

				// Clicking again leaves tray mode: icon hidden, taskbar button back, option
				// cleared.
				menu.menuItemMinimizeToSystemTray.PerformClick();
				Assert.False(app.getNotifyIcon().Visible);
				Assert.True(app.ShowInTaskbar);
				Assert.False(app.getApplicationContext().viewOptions.minimizedToSystemTray);
			}
			finally
			{
				app.Dispose();
			}
		}

		/// <summary>
		/// The splash the main window shows at start, shown again once its close box has closed it
		/// and again while it is still up.
		/// </summary>
		[Fact]
		public void TheSplashComesUpAgainAfterItsCloseBoxAndWhileItIsStillUp()
		{
			// Up means the shared splash exists, is not disposed and has its handle.
			Func<bool> splashUp = () => AboutForm.splashAboutForm != null
				&& !AboutForm.splashAboutForm.IsDisposed && AboutForm.splashAboutForm.IsHandleCreated;
			try
			{
				AboutForm.show();
				Assert.True(TestSupport.WaitFor(splashUp, 10));
				AboutForm closedByItsBox = AboutForm.splashAboutForm;
				// Close has to run on the splash's own thread, so it is queued there with
				// BeginInvoke.
				closedByItsBox.BeginInvoke(new MethodInvoker(closedByItsBox.Close));
				// Closing the splash ends the thread it runs on.
				Assert.True(AboutForm.splashAboutFormThread.Join(10000));

				AboutForm.show();
				Assert.True(TestSupport.WaitFor(splashUp, 10));
				AboutForm stillUp = AboutForm.splashAboutForm;
				Assert.NotSame(closedByItsBox, stillUp);

				// Showing while a splash is up disposes that one and brings up a new one.
				AboutForm.show();
				Assert.True(TestSupport.WaitFor(splashUp, 10));
				Assert.NotSame(stillUp, AboutForm.splashAboutForm);
				Assert.True(stillUp.IsDisposed);
			}
			finally
			{
				// Closes whatever splash remains.
				AboutForm.close();
			}
		}

		[Fact]
		public void RegistrationRefusesEveryKey()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				// vR refuses a filled name and key and an empty pair alike.
				Assert.False(app.vR("Jane Doe", "ISD-1234-5678-9ABC"));
				Assert.False(app.vR("", ""));
				// MainForm.R still equals MainForm.UN after both refusals.
				Assert.Equal(MainForm.UN, MainForm.R);
			}
			finally
			{
				app.Dispose();
			}
		}
	}
}
