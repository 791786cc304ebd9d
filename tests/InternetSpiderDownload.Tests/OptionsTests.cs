/*
 * Drives the application options dialog against a real main form. TestSupport.Field reaches each
 * control by its field name, and the test sets it directly. It then calls the dialog's set methods
 * or button handlers and reads the results back from the application, spider and menu contexts.
 * One test checks that valid entries land where the program reads them. The other checks that
 * Cancel restores every option that an OK attempt wrote.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using MainForm = Velrinia.Application.InternetSpiderDownload.InternetSpiderDownload;
using ApplicationContext = Velrinia.Application.InternetSpiderDownload.UserInterface.Model.ApplicationContext;

namespace InternetSpiderDownload.Tests
{
	/// <summary>
	/// The options dialog built as EditActions builds it, driven through its controls; only
	/// entries whose checks pass are used, since a failing check answers with a message box.
	/// </summary>
	public class OptionsTests
	{
		[Fact]
		public void ValidEntriesOnEachTabReachWhatTheProgramReads()
		{
			MainForm app = TestSupport.CreateMainForm();
			ApplicationOptionForm dlg = new ApplicationOptionForm(app);
			try
			{
				dlg.selectProxyServerTabPage();
				TestSupport.Field<CheckBox>(dlg, "checkBoxAutoSaveProject").Checked = true;
				TestSupport.Field<TextBox>(dlg, "textBoxAutoSaveProjectMinutes").Text = "5";
				TestSupport.Field<CheckBox>(dlg, "checkBoxProxyServerEnabled").Checked = true;
				// Padded with spaces so the test can check that the stored address is trimmed.
				TestSupport.Field<TextBox>(dlg, "textBoxProxyServerAddress").Text = " 127.0.0.1 ";
				TestSupport.Field<TextBox>(dlg, "textBoxProxyServerPort").Text = "8171";
				TestSupport.Field<TextBox>(dlg, "textBoxProxyServerUserName").Text = "u7";
				TestSupport.Field<TextBox>(dlg, "textBoxProxyServerPassword").Text = "p7";
				// Entered in megabytes, as the later check shows: 20 becomes 20 × 1,048,576 =
				// 20,971,520 bytes.
				TestSupport.Field<TextBox>(dlg, "textBoxFreeMemoryLimit").Text = "20";
				// Emptying the favorites list checks that an empty list is stored empty and does
				// not keep its old contents.
				TestSupport.Field<ListView>(dlg, "listViewFavoriteFileTypeAndSize").Items.Clear();

				// Each set method returns true when its tab's checks pass; all four must pass
				// before the values below are read.
				Assert.True(dlg.setGeneralOptions(app));
				Assert.True(dlg.setMyFavoritesOptions(app));
				Assert.True(dlg.setProxyServerOptions(app));
				Assert.True(dlg.setMemoryOptions(app));

				Assert.True(app.getApplicationContext().generalOptions.autoSaveProject);
				Assert.Equal(5u, app.getApplicationContext().generalOptions.autoSaveProjectMinutes);
				// Every favorite file type was removed, and none is kept.
				Assert.Empty(app.getApplicationContext().myFavoritesOptions.myFavoriteFileTypes);
				IProxyServerContext proxy = app.getWebSpiderContext().getProxyServerContext();
				Assert.True(proxy.isEnabled());
				Assert.Equal("127.0.0.1", proxy.getAddress());
				Assert.Equal(8171, proxy.getPort());
				Assert.Equal("u7", proxy.getAuthentication().getName());
				Assert.Equal("p7", proxy.getAuthentication().getPassword());
				Assert.Equal(20UL * 1048576, app.getApplicationContext().memoryOptions.freeDiskSpaceLimitBytes);

				// An emptied user name means the proxy needs none: the old credentials must go.
				TestSupport.Field<TextBox>(dlg, "textBoxProxyServerUserName").Text = "";
				Assert.True(dlg.setProxyServerOptions(app));
				Assert.Null(app.getWebSpiderContext().getProxyServerContext().getAuthentication());
			}
			finally
			{
				// Both forms are disposed even when an assert fails, so a failure leaves no window
				// open for the next test.
				dlg.Dispose();
				app.Dispose();
			}
		}

		[Fact]
		public void CancelPutsBackEveryOptionAndTheRecentProjectsMenu()
		{
			MainForm app = TestSupport.CreateMainForm();
			// One recent project is added before the dialog opens, so the test can check that
			// clearing the history and then cancelling brings it back.
			app.getApplicationContext().addRecentProject("first.isd");
			ApplicationOptionForm dlg = new ApplicationOptionForm(app);
			try
			{
				// Kept before any change, because this test does not fix the save directory of a
				// fresh form.
				string saveDirectory = app.getApplicationContext().preferences.savePreference.saveDirectory;

				TestSupport.Field<CheckBox>(dlg, "checkBoxAutoRunOpenedProject").Checked = true;
				TestSupport.Field<CheckBox>(dlg, "checkBoxAutoExitOnCompletion").Checked = true;
				TestSupport.Field<CheckBox>(dlg, "checkBoxAutoSaveProject").Checked = true;
				TestSupport.Field<TextBox>(dlg, "textBoxAutoSaveProjectMinutes").Text = "3";
				TestSupport.Field<CheckBox>(dlg, "checkBoxRecentProjectHistoryEnabled").Checked = false;
				TestSupport.Field<TextBox>(dlg, "textBoxFavoriteURLs").Text = "http://127.0.0.1:8170/";
				// Removes the first of the default favorite file types; after Cancel the count
				// must be back at 9.
				TestSupport.Field<ListView>(dlg, "listViewFavoriteFileTypeAndSize").Items.RemoveAt(0);
				TestSupport.Field<CheckBox>(dlg, "checkBoxProxyServerEnabled").Checked = true;
				TestSupport.Field<TextBox>(dlg, "textBoxProxyServerAddress").Text = "127.0.0.1";
				TestSupport.Field<TextBox>(dlg, "textBoxProxyServerPort").Text = "8171";
				// After Cancel the limit must be back at 10 × 1,048,576 = 10,485,760 bytes.
				TestSupport.Field<TextBox>(dlg, "textBoxFreeMemoryLimit").Text = "900000";
				// The save directory box sits on the embedded project configuration page, so it is
				// reached in two steps.
				TestSupport.Field<TextBox>(TestSupport.Field<NewProjectPreferenceStepForm>(dlg, "projectConfiguration"), "textBoxSaveDirectory").Text
					= Path.Combine(Environment.CurrentDirectory, "Changed");
				// Clearing the history in the dialog and applying the options disables the Recent
				// Projects menu item.
				TestSupport.Invoke(dlg, "buttonClearRecentProjectHistory_Click");
				// Everything an OK attempt can write before a later check stops it.
				Assert.True(dlg.setApplicationOptions(app));
				Assert.False(app.getMenuBarView().menuItemRecentProjects.Enabled);

				// Cancel is run by its handler name, so the dialog never has to be shown.
				TestSupport.Invoke(dlg, "buttonCancel_Click");

				ApplicationContext after = app.getApplicationContext();
				Assert.False(after.generalOptions.autoRunOpenedProject);
				Assert.False(after.generalOptions.autoExitProgramOnCompletion);
				Assert.False(after.generalOptions.autoSaveProject);
				// These are the values a new main form starts with, so each one shows that Cancel
				// undid the matching write.
				Assert.Equal(10u, after.generalOptions.autoSaveProjectMinutes);
				Assert.True(after.generalOptions.recentProjectHistoryEnabled);
				Assert.Equal("first.isd", after.getRecentProject(0));
				Assert.Null(after.myFavoritesOptions.myFavoriteURLs);
				Assert.Equal(9, after.myFavoritesOptions.myFavoriteFileTypes.Length);
				Assert.False(app.getWebSpiderContext().getProxyServerContext().isEnabled());
				Assert.Equal("", after.proxyServerOptions.address);
				Assert.Equal(10UL * 1048576, after.memoryOptions.freeDiskSpaceLimitBytes);
				Assert.Equal(saveDirectory, after.preferences.savePreference.saveDirectory);
				Assert.True(app.getMenuBarView().menuItemRecentProjects.Enabled);
				Assert.Equal(DialogResult.Cancel, dlg.DialogResult);
			}
			finally
			{
				dlg.Dispose();
				// Clears the form's project and controllers before disposing it.
				app.updateContexts(null, null, null);
				app.Dispose();
			}
		}
	}
}
