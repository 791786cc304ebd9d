/*
 * Exercises saving and opening projects end to end on a real main form, some tests against a
 * LocalSite serving the pages dictionary. A paused crawl that is saved, closed and reopened from
 * Recent Projects must give back the same tree and queues and then finish when run. A file opened
 * as from the command line must bring its settings. Save As must write under the new name and
 * update the menus. A protected project must open with its password. Snapshot renders the tree and
 * all eight queues as text, so two projects compare with one string equality.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Velrinia.Utility.Data;
using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Controller;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using MainForm = Velrinia.Application.InternetSpiderDownload.InternetSpiderDownload;

namespace InternetSpiderDownload.Tests
{
	public class ProjectFileTests
	{
		/// <summary>
		/// The tree node by node, each with the status of its job's queue (so a node and the job in
		/// the queue must be one object), then every queue, the statistics and a few settings.
		/// </summary>
		private static string Snapshot(MainForm app, ProjectContext project)
		{
			StringBuilder s = new StringBuilder();
			foreach (TreeNode node in app.getLinkStructureTree().Nodes)
				Describe(node, "", s);
			// Queues are written in a fixed order, pending, completed, failed and suspended for
			// parsing and then for download, so two snapshots line up line by line.
			foreach (JobQueue queue in new JobQueue[] {
				project.pendingParsingJobQueue, project.completedParsingJobs, project.failedParsingJobs, project.suspendedParsingJobs,
				project.pendingDownloadJobQueue, project.completedDownloadJobs, project.failedDownloadJobs, project.suspendedDownloadJobs })
			{
				s.Append(queue.jobType).Append('/').Append(queue.jobStatus).Append(':');
				// Addresses follow the queue's own enumeration order, so a reordered queue also
				// changes the snapshot.
				foreach (JobType job in queue)
					s.Append(' ').Append(job.url);
				s.Append('\n');
			}
			s.Append(project.getStatisticsOverallParsedSizeByte()).Append(' ').Append(project.getStatisticsOverallDownloadedSizeByte()).Append('\n');
			s.Append(project.parsingConstrains.depth).Append(' ').Append(project.preferences.savePreference.saveDirectory);
			return s.ToString();
		}

		private static void Describe(TreeNode node, string indent, StringBuilder s)
		{
			// Every node is expected to hold a JobType in its Tag; a node without one fails this
			// cast.
			JobType job = (JobType)node.Tag;
			// A job outside any queue shows -1 in place of a status; each level of children is
			// indented by two more spaces.
			s.Append(indent).Append(node.Text).Append(' ').Append(job.queue == null ? -1 : job.queue.jobStatus)
				.Append(job.treeNode == node ? "" : " (node lost)").Append('\n');
			foreach (TreeNode child in node.Nodes)
				Describe(child, indent + "  ", s);
		}

		[Fact]
		public void APausedProjectIsSavedClosedReopenedFromRecentProjectsAndRunResumesIt()
		{
			// The root links to a page, to missing.html, which is not served at first, and to a
			// file; a.html adds a second file.
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"a.html\">A</a> <a href=\"missing.html\">M</a> <a href=\"files/x.zip\">X</a>" } },
				{ "/a.html", new[] { "text/html", "<a href=\"files/y.zip\">Y</a>" } },
				{ "/files/x.zip", new[] { "application/zip", "xx" } },
				{ "/files/y.zip", new[] { "application/zip", "yyy" } },
				{ "/files/z.zip", new[] { "application/zip", "z" } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					string path = Path.Combine(Environment.CurrentDirectory, "site.isd");
					ProjectContext project = TestSupport.RunCrawl(app, site.Root);

					// Paused with a job still to do: the broken page is back and retried.
					MenuBarView menu = app.getMenuBarView();
					menu.menuItemPause.PerformClick();
					// The page is added to the dictionary the site was built with, and the test
					// expects it to be served from now on.
					pages["/missing.html"] = new[] { "text/html", "<a href=\"files/z.zip\">Z</a>" };
					RetryJob.retry(project.failedParsingJobs.peek(), null, project.pendingParsingJobQueue, project);
					// Taken before saving, so the reopened project must match the saved state,
					// node-to-job links included.
					string before = Snapshot(app, project);

					project.saveFilePath = path;
					menu.menuItemSaveProject.PerformClick();
					// Saving clears isModified.
					Assert.False(project.isModified);
					// Closing drops the project and empties the tree, so everything compared after
					// this comes from the file.
					menu.menuItemCloseProject.PerformClick();
					Assert.Null(app.getProjectContext());
					Assert.Empty(app.getLinkStructureTree().Nodes);

					// The first recent project item is the file just saved, so clicking it opens
					// that file.
					menu.menuItemProjectPath1.PerformClick();
					ProjectContext reopened = app.getProjectContext();
					// A new object is read from disk; it is not the one the test still holds.
					Assert.NotSame(project, reopened);
					Assert.Equal(path, reopened.saveFilePath);
					Assert.Equal(before, Snapshot(app, reopened));

					menu.menuItemRun.PerformClick();
					app.getStatisticsPanel().stopUpdates();
					// Waits, with 60 as the limit given to WaitFor, until parsing and download
					// both report done.
					Assert.True(TestSupport.WaitFor(() => reopened.parsingStatus && reopened.downloadStatus, 60));
					TreeNode root = app.getLinkStructureTree().Nodes[0];
					// The root keeps its three children: a.html, missing.html and x.zip. The
					// retried page at index 1 is now parsed and has gained z.zip.
					Assert.Equal(3, root.Nodes.Count);
					TreeNode missing = root.Nodes[1];
					Assert.Same(reopened.completedParsingJobs, ((JobType)missing.Tag).queue);
					Assert.Equal(site.Root + "files/z.zip", missing.Nodes[0].Text);
					// x, y and z are each downloaded, which gives three completed downloads.
					Assert.Equal(3, reopened.completedDownloadJobs.count());
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void AProjectFileGivenOnTheCommandLineOpensOnTheProjectInfoTab()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				string path = Path.Combine(Environment.CurrentDirectory, "given.isd");
				string saveDir = Path.Combine(Environment.CurrentDirectory, "Given");
				ProjectContext saved = new ProjectContext();
				// Written straight to disk with ProductVersion, the value the form reads with,
				// without ever being open in the form.
				saved.mainJobAdapter.add(new Job(0, "http://127.0.0.1:8150/one/", null, null));
				saved.parsingConstrains.depth = 3;
				saved.preferences.savePreference.saveDirectory = saveDir;
				Serialization.serialize(path, saved, "001", app.ProductVersion);

				// What Main does with the path it is given, before its trial check.
				Assert.True(app.getMenuBarView().getFileActions().handleCommandOpenProject(path, false));

				ProjectContext project = app.getProjectContext();
				Assert.Equal(path, project.saveFilePath);
				Assert.Equal(new[] { "http://127.0.0.1:8150/one/" }, project.mainJobAdapter.getMainJobUrls());
				Assert.Equal((short)3, project.parsingConstrains.depth);
				// A freshly opened project is unstarted, so Run is offered.
				Assert.Equal(ProjectContext.UNSTARTED, project.currentState);
				Assert.True(app.getMenuBarView().menuItemRun.Enabled);
				Assert.Equal(path, app.getApplicationContext().getRecentProject(0));
				// Opening also switches to the Project Info tab and points the browser at the
				// project's save directory, which must exist afterwards.
				Assert.Equal("Project Info", TestSupport.Field<TabControl>(app, "tabControl").SelectedTab.Text);
				Assert.Equal(saveDir, app.getWebBrowser().getURL());
				Assert.True(Directory.Exists(saveDir));
			}
			finally
			{
				app.updateContexts(null, null, null);
				app.Dispose();
			}
		}

		[Fact]
		public void SaveAsWritesTheProjectUnderTheNewNameMakesItTheOpenProjectAndRefreshesTheMenus()
		{
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				string oldPath = Path.Combine(Environment.CurrentDirectory, "old.isd");
				string newPath = Path.Combine(Environment.CurrentDirectory, "new.isd");
				ProjectContext project = new ProjectContext();
				project.mainJobAdapter.add(new Job(0, "http://127.0.0.1:8150/one/", null, null));
				project.parsingConstrains.depth = 3;
				// The old path is set only in memory and never written; the first check after the
				// save shows that Save As writes nothing there.
				project.saveFilePath = oldPath;
				// Marked as modified so the test can see the save clear the flag.
				project.isModified = true;
				app.updateContexts(project, null, null);

				// What Save As does with the name its dialog returns.
				Assert.True(FileActions.saveProject(newPath, project, app.getParsingController(), app));

				Assert.False(File.Exists(oldPath));
				// Read back directly with Serialization, so the file's contents are checked and
				// not only the form's state.
				ProjectContext written = (ProjectContext)Serialization.deserialize(newPath, "001", app.ProductVersion, false, true);
				Assert.Equal(new[] { "http://127.0.0.1:8150/one/" }, written.mainJobAdapter.getMainJobUrls());
				Assert.Equal((short)3, written.parsingConstrains.depth);
				Assert.Same(project, app.getProjectContext());
				Assert.Equal(newPath, project.saveFilePath);
				Assert.False(project.isModified);
				Assert.Equal(newPath, app.getApplicationContext().getRecentProject(0));
				// The menus follow the save: the new name heads Recent Projects, and Save waits for a change.
				Assert.Equal("&1 " + newPath, app.getMenuBarView().menuItemProjectPath1.Text);
				Assert.False(app.getMenuBarView().menuItemSaveProject.Enabled);
				Assert.False(app.getToolBarView().toolBarButtonSave.Enabled);
			}
			finally
			{
				app.updateContexts(null, null, null);
				app.Dispose();
			}
		}

		[Fact]
		public void ANewProjectSavedWhileAnotherIsOpenKeepsItsOwnTree()
		{
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"a.html\">A</a>" } },
				{ "/a.html", new[] { "text/html", "a" } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					// The crawl of this one-link site leaves a root with one child before the
					// other project is saved.
					TestSupport.Crawl(app, site.Root);
					Assert.Single(app.getLinkStructureTree().Nodes[0].Nodes);
					string path = Path.Combine(Environment.CurrentDirectory, "new.isd");
					ProjectContext created = new ProjectContext();
					// The new project has a starting address but no tree nodes of its own.
					created.mainJobAdapter.add(new Job(0, "http://127.0.0.1:8150/other/", null, null));

					// What the wizard's Run Later does with the name its save dialog returns.
					Assert.True(FileActions.saveProject(path, created, null, app));

					// Opening the new file shows an empty tree, so no node from the project that
					// was open carries over.
					Assert.True(app.getMenuBarView().getFileActions().handleCommandOpenProject(path, false));
					Assert.Empty(app.getLinkStructureTree().Nodes);
					Assert.Equal(new[] { "http://127.0.0.1:8150/other/" }, app.getProjectContext().mainJobAdapter.getMainJobUrls());
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void AProtectedProjectOpensWithItsPassword()
		{
			// As read from a saved project, whose credentials are stored encrypted.
			Authentication authentication = new Authentication("", "s3cret", "the usual");
			// The form is given the encrypted object, as it would receive it after a load.
			authentication.encrypt();
			ProjectAuthenticationForm form = new ProjectAuthenticationForm(authentication);
			try
			{
				Assert.Equal("the usual", TestSupport.Field<TextBox>(form, "textBoxPasswordHint").Text);
				// Spaces around the typed password are expected to be ignored, as the OK result
				// shows.
				TestSupport.Field<TextBox>(form, "textBoxPassword").Text = " s3cret ";
				// OK is run by its handler; with the right password it sets DialogResult to OK.
				TestSupport.Invoke(form, "buttonOK_Click");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			finally
			{
				form.Dispose();
			}

			// A password with letters beyond ASCII reads back as it was typed.
			Authentication accented = new Authentication("", "pässwörd", "");
			accented.encrypt();
			// Encrypting and then decrypting must give back the exact characters, ä and ö
			// included.
			accented.decrypt();
			Assert.Equal("pässwörd", accented.getPassword());
		}
	}
}
