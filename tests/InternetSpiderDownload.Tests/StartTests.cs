/*
 * Checks that the main window starts idle with its menu, toolbar, tree and tabs, that the
 * toolbar's Stop button acts on a suspended project, and that saved window and option settings
 * come back in a second window. Each test builds the form through TestSupport.CreateMainForm,
 * which first moves into a fresh working directory, and disposes the form in a finally block.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using MainForm = Velrinia.Application.InternetSpiderDownload.InternetSpiderDownload;
using ApplicationContext = Velrinia.Application.InternetSpiderDownload.UserInterface.Model.ApplicationContext;

namespace InternetSpiderDownload.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowIsBuiltWithItsMenuToolbarTreeAndTabs()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				Assert.Equal("Ready.", app.getStatusMsg());
				Assert.Equal(6, app.getMenuBarView().MenuItems.Count);
				Assert.False(app.getMenuBarView().menuItemProject.Enabled);
				Assert.True(app.getToolBarView().Visible);
				Assert.False(app.getToolBarView().toolBarButtonRun.Enabled);
				Assert.True(app.getLinkStructureTree().Visible);
				Assert.NotNull(app.getWebBrowser());
				Assert.NotNull(app.getStatisticsPanel());
			}
			finally
			{
				app.Dispose();
			}
		}

		[Fact]
		public void ToolbarStopActsOnTheOpenProject()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				ProjectContext project = new ProjectContext();
				// A suspended project is what makes the window enable Stop, which is checked next.
				project.currentState = ProjectContext.SUSPENDED;
				app.updateContexts(project, null, null);
				ToolBarView toolBar = app.getToolBarView();
				Assert.True(toolBar.toolBarButtonStop.Enabled);

				// ToolBar.OnButtonClick is protected, so reflection raises the click as a real
				// press would and reaches the view's own handler.
				typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(toolBar.toolBarButtonStop) });

				Assert.Equal(ProjectContext.STOPPED, project.currentState);
				Assert.Equal("Project: stopped.", app.getStatusMsg());
				Assert.True(app.getMenuBarView().menuItemRun.Enabled);
				Assert.False(toolBar.toolBarButtonStop.Enabled);
			}
			finally
			{
				// Detaches the project from the window before disposal.
				app.updateContexts(null, null, null);
				app.Dispose();
			}
		}

		[Fact]
		public void ConfigurationSurvivesARestart()
		{
			MainForm app = TestSupport.CreateMainForm();
			ApplicationContext context = app.getApplicationContext();
			context.windowSize = new System.Drawing.Size(640, 480);
			context.windowPosition = new System.Drawing.Point(40, 50);
			context.viewOptions.statusBarVisible = false;
			context.generalOptions.autoSaveProjectMinutes = 7;
			context.addRecentProject("first.isd");
			app.saveApplicationContext(context);
			app.Dispose();

			// Built directly rather than through CreateMainForm, so the working directory stays
			// the same and this window loads the configuration saved above.
			MainForm again = new MainForm();
			AboutForm.close();
			try
			{
				again.Show();
				// Pumps pending messages so the shown window has applied its stored position
				// before Location is read.
				Application.DoEvents();
				Assert.Equal(new System.Drawing.Point(40, 50), again.Location);
				ApplicationContext loaded = again.getApplicationContext();
				Assert.Equal(new System.Drawing.Size(640, 480), loaded.windowSize);
				Assert.False(loaded.viewOptions.statusBarVisible);
				Assert.False(again.getStatusBar().Visible);
				// The literal is written as uint to match the field's type.
				Assert.Equal(7u, loaded.generalOptions.autoSaveProjectMinutes);
				Assert.Equal("first.isd", loaded.getRecentProject(0));
			}
			finally
			{
				again.Dispose();
			}
		}
	}
}
