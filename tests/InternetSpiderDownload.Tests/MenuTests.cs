using System;
using Xunit;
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

				Assert.False(app.getToolBarView().Visible);
				Assert.False(app.getLinkStructureTree().Visible);
				Assert.False(app.getStatusBar().Visible);
				Assert.False(app.getApplicationContext().viewOptions.toolbarVisible);
				Assert.False(menu.menuItemToolbar.Checked);
				Assert.False(menu.menuItemLinkStructureTree.Checked);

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
		public void RegistrationRefusesEveryKey()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				Assert.False(app.vR("Jane Doe", "ISD-1234-5678-9ABC"));
				Assert.False(app.vR("", ""));
				Assert.Equal(MainForm.UN, MainForm.R);
			}
			finally
			{
				app.Dispose();
			}
		}
	}
}
