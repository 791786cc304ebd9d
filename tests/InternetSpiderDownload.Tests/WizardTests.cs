/*
 * Drives the New Project wizard and the Project Properties dialog through their private controls
 * and handlers, then checks the ProjectContext they produce. Step reads the form's step array at
 * its current stepIndex, so the same call reaches a different page after each buttonNext_Click.
 * The typical wizard has three steps and the custom one has five. One test crawls a LocalSite with
 * the project the custom wizard built, to show its link tags and size limits take effect. Another
 * calls the address and size parsers beneath the steps directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using MainForm = Velrinia.Application.InternetSpiderDownload.InternetSpiderDownload;

namespace InternetSpiderDownload.Tests
{
	/// <summary>
	/// The New Project wizard and Project Properties built as FileActions and ProjectActions build
	/// them, driven through the steps' controls and the form's own Next handler. The last step is
	/// only asked to store its fields, as Run Now does before its save dialog, which a test cannot
	/// answer; entries are valid throughout, since a failing check answers with a message box.
	/// </summary>
	public class WizardTests
	{
		private static INewProjectStepForm Step(NewProjectCreatorForm frm)
		{
			return TestSupport.Field<INewProjectStepForm[]>(frm, "newProjectStepForms")[TestSupport.Field<ushort>(frm, "stepIndex")];
		}

		/// <summary>
		/// Names a directory that does not exist yet, inside the fresh working directory, so the
		/// typical test can check that the wizard creates it.
		/// </summary>
		private static string NewDirectory()
		{
			return Path.Combine(Environment.CurrentDirectory, Guid.NewGuid().ToString("N"));
		}

		[Fact]
		public void TheTypicalWizardJoinsItsThreeStepsIntoTheNewProject()
		{
			MainForm app = TestSupport.CreateMainForm();
			NewProjectCreatorForm frm = new NewProjectCreatorForm(app);
			try
			{
				string saveDir = NewDirectory();
				TestSupport.Field<TextBox>(Step(frm), "textBoxSaveDirectory").Text = saveDir;
				TestSupport.Invoke(frm, "buttonNext_Click");
				Assert.Equal("New Project Creator - Step 2 of 3", frm.Text);

				TestSupport.Field<TextBox>(Step(frm), "textBoxAddressList").Text = " http://127.0.0.1:8150/one\r\n\r\nwww.example.com ";
				TestSupport.Invoke(frm, "buttonNext_Click");
				Assert.Equal("New Project Creator - Step 3 of 3", frm.Text);

				ListView fileTypes = TestSupport.Field<ListView>(Step(frm), "listViewFileTypeAndSize");
				// Columns are category, extensions, minimum and maximum. "10 KB" in the maximum
				// alone yields from -1, to 10, unitTo 1.
				fileTypes.Items.Add(new ListViewItem(new[] { "Archive", "zip ", "", "10 KB" }));
				fileTypes.Items.Add(new ListViewItem(new[] { "HTML", "(parsed pages) ", "", "" }));
				// On the last step this only stores the fields and reports whether the entries
				// passed their checks.
				Assert.True(Step(frm).nextButtonActionPerformed());

				ProjectContext project = frm.getProjectContext();
				Assert.Equal(new[] { "http://127.0.0.1:8150/one/", "http://www.example.com/" }, project.mainJobAdapter.getMainJobUrls());
				SizeRange zip = project.downloadConstrains.getSizeConstrain("zip");
				Assert.Equal(new double[] { -1, 10, 1 }, new double[] { zip.from, zip.to, zip.unitTo });
				Assert.True(project.downloadConstrains.isCategoryExisted("HTML"));
				Assert.True(Directory.Exists(saveDir));
				Assert.Equal(saveDir, project.preferences.savePreference.saveDirectory);
				// The temporary directory was the same as the save directory and stays so.
				Assert.Equal(saveDir, project.preferences.savePreference.tmpDirectory);
				// The project's save directory is not copied into the application-wide
				// preferences.
				Assert.NotEqual(saveDir, app.getApplicationContext().preferences.savePreference.saveDirectory);
			}
			finally
			{
				frm.Dispose();
				app.Dispose();
			}
		}

		[Fact]
		public void TheCustomWizardsFiveStepsMakeAProjectWhoseCrawlFollowsTheLinkTagsAndSizes()
		{
			// /one/ links small.zip and big.zip, and reaches special.pdf only through a
			// non-standard foo tag's data attribute. big.zip is 20000 bytes, more than 10 KB
			// whether a KB is 1000 or 1024 bytes.
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/one/", new[] { "text/html", "<a href=\"small.zip\">S</a> <a href=\"big.zip\">B</a> <foo data=\"special.pdf\">x</foo>" } },
				{ "/one/small.zip", new[] { "application/zip", "small" } },
				{ "/one/big.zip", new[] { "application/zip", new string('b', 20000) } },
				{ "/one/special.pdf", new[] { "application/pdf", "pdf" } },
				{ "/two/", new[] { "text/html", "<a href=\"notes.txt\">N</a>" } },
				{ "/two/notes.txt", new[] { "text/plain", "notes" } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				NewProjectCreatorForm frm = new NewProjectCreatorForm(app);
				try
				{
					// Choosing Custom gives the wizard five steps instead of three.
					TestSupport.Field<RadioButton>(Step(frm), "radioButtonCustom").Checked = true;
					TestSupport.Invoke(frm, "buttonNext_Click");
					Assert.Equal("New Project Creator - Step 2 of 5", frm.Text);

					// "two" has no trailing slash. The address check adds one, as the typical test
					// shows.
					TestSupport.Field<TextBox>(Step(frm), "textBoxAddressList").Text = site.Root + "one/\r\n" + site.Root + "two";
					TestSupport.Invoke(frm, "buttonNext_Click");
					// The second Next passes step 3 with its defaults.
					TestSupport.Invoke(frm, "buttonNext_Click");
					Assert.Equal("New Project Creator - Step 4 of 5", frm.Text);

					ListView fileTypes = TestSupport.Field<ListView>(Step(frm), "listViewFileTypeAndSize");
					fileTypes.Items.Add(new ListViewItem(new[] { "Archive", "zip ", "", "10 KB" }));
					fileTypes.Items.Add(new ListViewItem(new[] { "Document", "txt pdf ", "", "" }));
					TestSupport.Invoke(frm, "buttonNext_Click");
					Assert.Equal("New Project Creator - Step 5 of 5", frm.Text);

					string saveDir = NewDirectory();
					TestSupport.Field<TextBox>(Step(frm), "textBoxSaveDirectory").Text = saveDir;
					// Preserving the structure puts the files under the host_port folder that
					// MirrorFolder names, in one subfolder per path.
					TestSupport.Field<RadioButton>(Step(frm), "radioButtonPreserveDirectoryStructure").Checked = true;
					// The dialog below edits this project's own link tag collection, so its OK
					// writes into the project the wizard is building.
					ProjectContext project = frm.getProjectContext();
					// The Link tags button's dialog, given the project's collection as the step gives it.
					LinkTagCollectionForm tags = new LinkTagCollectionForm(project.preferences.parsingPreference.linkTagCollection);
					// Upper case, while the page uses foo. special.pdf still being saved shows the
					// tag matches regardless of case.
					TestSupport.Field<TextBox>(tags, "textBoxTag").Text = "FOO";
					TestSupport.Field<TextBox>(tags, "textBoxAttribute").Text = "data";
					TestSupport.Invoke(tags, "buttonAdd_Click");
					TestSupport.Invoke(tags, "buttonOK_Click");
					tags.Dispose();
					Assert.True(Step(frm).nextButtonActionPerformed());

					// What Run Now does once the project is saved.
					project.currentState = ProjectContext.RUNNING;
					app.updateContexts(project, null, null);
					// Halts the statistics timer, which would otherwise mark the finished project
					// completed while the test polls its status flags.
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));

					string hostDir = site.MirrorFolder(saveDir);
					Assert.True(File.Exists(Path.Combine(hostDir, "one", "small.zip")));
					Assert.True(File.Exists(Path.Combine(hostDir, "one", "special.pdf")));
					Assert.True(File.Exists(Path.Combine(hostDir, "two", "notes.txt")));
					// The 10 KB maximum keeps the 20000-byte archive out.
					Assert.False(File.Exists(Path.Combine(hostDir, "one", "big.zip")));
				}
				finally
				{
					app.updateContexts(null, null, null);
					frm.Dispose();
					app.Dispose();
				}
			}
		}

		[Fact]
		public void TheChecksBeneathTheStepsMessagesReadAddressesAndSizes()
		{
			Assert.Null(NewProjectStartingAddressStepForm.validateInternetAddress("http://bad host/x"));
			Assert.Null(NewProjectStartingAddressStepForm.validateInternetAddress("127.0.0.1:8150/two/"));
			Assert.Null(NewProjectStartingAddressStepForm.validateInternetAddress("http://"));
			Assert.Equal("http://www.example.com/", NewProjectStartingAddressStepForm.validateInternetAddress("www.example.com"));
			Assert.Equal("http://127.0.0.1:8150/", NewProjectStartingAddressStepForm.validateInternetAddress("http://127.0.0.1:8150"));
			// Spaces are trimmed and a doubled trailing slash becomes one. A path ending in a file
			// name gets no slash.
			Assert.Equal("http://h/a/", NewProjectStartingAddressStepForm.validateInternetAddress(" http://h/a// "));
			Assert.Equal("http://h/a.html", NewProjectStartingAddressStepForm.validateInternetAddress("http://h/a.html"));

			// "1.5 MB" gives from 1.5 in unit 2 with no upper bound (-1). A number with no unit,
			// or with TB, throws.
			SizeRange range = FileTypeSizeCustomizationForm.getSizeRange("1.5 MB", "");
			Assert.Equal(new double[] { 1.5, 2, -1 }, new double[] { range.from, range.unitFrom, range.to });
			Assert.Equal("1.5 MB", NewProjectDownloadFilterStepForm.getFileSizeRangeMinString(range));
			Assert.ThrowsAny<Exception>(() => FileTypeSizeCustomizationForm.getSizeRange("10", ""));
			Assert.ThrowsAny<Exception>(() => FileTypeSizeCustomizationForm.getSizeRange("10 TB", ""));
		}

		[Fact]
		public void ProjectPropertiesAddAStartingAddressAndChangeTheFiltersAndLogin()
		{
			MainForm app = TestSupport.CreateMainForm();
			ProjectContext project = new ProjectContext();
			project.mainJobAdapter.add(new Job(0, "http://127.0.0.1:8150/one/", null, null));
			project.downloadConstrains.addFileTypeSizeConstrain("Archive", new[] { "zip" }, new SizeRange());
			project.webAuthentication = new Authentication("user", "secret", "");
			string saveDir = NewDirectory();
			project.preferences.savePreference.saveDirectory = saveDir;
			project.preferences.savePreference.tmpDirectory = saveDir;
			app.updateContexts(project, null, null);
			// The two-argument constructor opens Project Properties on the window's current
			// project. Its page 0 holds the addresses and login, page 1 the depth, and page 2 the
			// file filters.
			NewProjectCreatorForm ppf = new NewProjectCreatorForm(app.getProjectContext(), app);
			try
			{
				INewProjectStepForm[] pagesOfProperties = TestSupport.Field<INewProjectStepForm[]>(ppf, "newProjectStepForms");
				TextBox addresses = TestSupport.Field<TextBox>(pagesOfProperties[0], "textBoxAddressList");
				addresses.Text = addresses.Text + "\r\nhttp://127.0.0.1:8150/three";
				TestSupport.Field<TextBox>(pagesOfProperties[0], "textBoxLoginName").Text = "";
				TestSupport.Field<ComboBox>(pagesOfProperties[1], "comboBoxExplorationDepth").SelectedIndex = 2;
				ListView fileTypes = TestSupport.Field<ListView>(pagesOfProperties[2], "listViewFileTypeAndSize");
				// Replacing every row removes the zip constraint that the project started with.
				fileTypes.Items.Clear();
				fileTypes.Items.Add(new ListViewItem(new[] { "Document", "txt ", "", "" }));
				fileTypes.Items.Add(new ListViewItem(new[] { "HTML", "", "", "" }));
				fileTypes.Items.Add(new ListViewItem(new[] { "Other", " ", "", "" }));

				// The OK handler stores every page into the project and closes the dialog with OK.
				TestSupport.Invoke(ppf, "projectPropertiesOKButtonClicked");

				Assert.Equal(DialogResult.OK, ppf.DialogResult);
				// The existing address is kept, and the added one is given a trailing slash.
				Assert.Equal(new[] { "http://127.0.0.1:8150/one/", "http://127.0.0.1:8150/three/" }, project.mainJobAdapter.getMainJobUrls());
				Assert.Equal((short)2, project.parsingConstrains.depth);
				Assert.Null(project.downloadConstrains.getSizeConstrain("zip"));
				Assert.NotNull(project.downloadConstrains.getSizeConstrain("txt"));
				// Rows with blank extensions are kept with none, and the page reads them back.
				((NewProjectDownloadFilterStepForm)pagesOfProperties[2]).loadReferredModel();
				Assert.Equal(new[] { "txt ", "", "" }, new[] { fileTypes.Items[0].SubItems[1].Text,
					fileTypes.Items[1].SubItems[1].Text, fileTypes.Items[2].SubItems[1].Text });
				// An emptied user name drops the login, as a blank one does in the wizard.
				Assert.Null(project.webAuthentication);
				// Storing the properties marks the project as modified.
				Assert.True(project.isModified);
			}
			finally
			{
				app.updateContexts(null, null, null);
				ppf.Dispose();
				app.Dispose();
			}
		}
	}
}
