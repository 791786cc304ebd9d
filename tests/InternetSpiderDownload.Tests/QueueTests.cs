/*
 * Drives the link tree and the queue windows of a real main form against a LocalSite, after
 * TestSupport has run a crawl. The tests cover deleting a branch or a starting address, editing
 * and retrying a broken link or download, listing and retrying jobs in the queue windows, and the
 * tree's browse, copy, expand, collapse and properties actions. Results are read from the job
 * queues, from the tree nodes whose Tag holds each job, and from the project's parsed-link
 * history. Handlers are run by name through TestSupport.Invoke, so no menu or dialog has to be
 * shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using MainForm = Velrinia.Application.InternetSpiderDownload.InternetSpiderDownload;

namespace InternetSpiderDownload.Tests
{
	public class QueueTests
	{
		/// <summary>
		/// Returns a new dictionary on each call, so a test that changes a page cannot change
		/// another test's site. The root links to a.html, to missing.html, which is not served, and
		/// to x.zip. a.html links to b.html and y.zip. found.html, and z.zip behind it, are reached
		/// only by editing a link.
		/// </summary>
		private static Dictionary<string, string[]> Site()
		{
			return new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"a.html\">A</a> <a href=\"missing.html\">M</a> <a href=\"files/x.zip\">X</a>" } },
				{ "/a.html", new[] { "text/html", "<a href=\"b.html\">B</a> <a href=\"files/y.zip\">Y</a>" } },
				{ "/b.html", new[] { "text/html", "no links" } },
				{ "/found.html", new[] { "text/html", "<a href=\"files/z.zip\">Z</a>" } },
				{ "/files/x.zip", new[] { "application/zip", "xx" } },
				{ "/files/y.zip", new[] { "application/zip", "yyy" } },
				{ "/files/z.zip", new[] { "application/zip", "z" } },
			};
		}

		private static bool IsQueued(ProjectContext project, string url)
		{
			// Searches the pending, completed and failed queues for both parsing and download, but
			// not the suspended ones, and compares addresses with exact ordinal equality.
			foreach (JobQueue queue in new JobQueue[] {
				project.pendingParsingJobQueue, project.completedParsingJobs, project.failedParsingJobs,
				project.pendingDownloadJobQueue, project.completedDownloadJobs, project.failedDownloadJobs })
				foreach (JobType job in queue)
					if (job.url == url)
						return true;
			return false;
		}

		/// <summary>
		/// The addresses that a queue window lists on one of its tabs, the tab opened as a click opens it.
		/// </summary>
		private static string[] Listed(JobQueuedForm form, int tab)
		{
			// The tab is selected first, as a click would select it, before its list is read.
			TestSupport.Field<TabControl>(form, "tabControlJobQueued").SelectedIndex = tab;
			// The tab index picks the list by its position in this array, so the pending,
			// completed and failed tab indexes are taken to be 0, 1 and 2.
			ListView list = TestSupport.Field<ListView>(form, new[] { "listViewPending", "listViewComplected", "listViewFailed" }[tab]);
			// Sorted, so the comparison does not depend on the order in which the window lists its
			// rows.
			return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[JobQueuedForm.LISTVIEW_URL_COLUMN_INDEX].Text)
				.OrderBy(url => url).ToArray();
		}

		[Fact]
		public void DeleteRemovesTheBranchWithItsQueuedJobsAndHistory()
		{
			using (LocalSite site = new LocalSite(Site()))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					ProjectContext project = TestSupport.Crawl(app, site.Root);
					TreeNode root = app.getLinkStructureTree().Nodes[0];
					// a.html is the first child, and the crawl found b.html and y.zip beneath it.
					TreeNode a = root.Nodes[0];
					Assert.Equal(site.Root + "a.html", a.Text);
					Assert.True(project.mainJobAdapter.isParsedLinkExisted(site.Root + "b.html"));

					// Deleting a.html removes its whole branch. Its two siblings move up, and
					// a.html, b.html and y.zip leave every queue and the parsed-link history.
					// x.zip lies outside the branch and stays queued.
					app.delegateDeleteJob((JobType)a.Tag);

					Assert.Equal(new[] { site.Root + "missing.html", site.Root + "files/x.zip" },
						new[] { root.Nodes[0].Text, root.Nodes[1].Text });
					foreach (string page in new[] { "a.html", "b.html", "files/y.zip" })
					{
						Assert.False(IsQueued(project, site.Root + page), page);
						Assert.False(project.mainJobAdapter.isParsedLinkExisted(site.Root + page), page);
					}
					Assert.True(IsQueued(project, site.Root + "files/x.zip"));
					Assert.True(project.isModified);
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void DeletingAStartingAddressLeavesTheOthersCrawlAndMovesOnOnlyFromTheOneBeingCrawled()
		{
			// Three starting addresses on one site; three/ links to a page the site does not
			// serve.
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/one/", new[] { "text/html", "<a href=\"1.zip\">1</a>" } },
				{ "/two/", new[] { "text/html", "<a href=\"a.html\">A</a> <a href=\"b.html\">B</a>" } },
				{ "/two/a.html", new[] { "text/html", "a" } },
				{ "/two/b.html", new[] { "text/html", "b" } },
				{ "/three/", new[] { "text/html", "<a href=\"c.html\">C</a> <a href=\"missing.html\">M</a>" } },
				{ "/three/c.html", new[] { "text/html", "c" } },
				{ "/one/1.zip", new[] { "application/zip", "1" } },
			};
			using (LocalSite site = new LocalSite(pages) { ChunkDelay = 300 })
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					ProjectContext project = new ProjectContext();
					foreach (string address in new[] { "one/", "two/", "three/" })
						project.mainJobAdapter.add(new Job(0, site.Root + address, null, null));
					project.preferences.savePreference.saveDirectory = Path.Combine(Environment.CurrentDirectory, "Downloads");
					// The project is put in RUNNING before it is handed to the form, and the test
					// then waits for the tree to grow without pressing Run.
					project.currentState = ProjectContext.RUNNING;
					app.updateContexts(project, null, null);
					app.getStatisticsPanel().stopUpdates();
					TreeView tree = app.getLinkStructureTree();
					// Two root nodes mean the crawl has reached two/.
					Assert.True(TestSupport.WaitFor(() => tree.Nodes.Count == 2, 20));

					// The tree's Delete, beneath its confirmation: first an address done, then the one being crawled.
					app.delegateDeleteJob((JobType)tree.Nodes[0].Tag);
					app.getStatisticsPanel().stopUpdates();
					// Deleting an address that is already done leaves two/ as the current starting
					// address.
					Assert.Equal(site.Root + "two/", project.getCurrentMainJob().url);
					app.delegateDeleteJob((JobType)tree.Nodes[0].Tag);
					app.getStatisticsPanel().stopUpdates();
					// Deleting the address being crawled moves the crawl straight on to three/.
					Assert.Equal(site.Root + "three/", project.getCurrentMainJob().url);
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));
					TreeNode three = tree.Nodes[0];
					Assert.Equal(new[] { site.Root + "three/", site.Root + "three/c.html", site.Root + "three/missing.html" },
						new[] { three.Text, three.Nodes[0].Text, three.Nodes[1].Text });
					Assert.Same(project.completedParsingJobs, ((JobType)three.Nodes[0].Tag).queue);
					// Marked COMPLETED and given the form's controllers again, as after a finished
					// crawl, before the retry and Run.
					project.currentState = ProjectContext.COMPLETED;
					app.updateContexts(project, app.getParsingController(), app.getDownloadController());

					// The page is now served, so the retry below succeeds.
					pages["/three/missing.html"] = new[] { "text/html", "found" };
					tree.SelectedNode = three.Nodes[1];
					// The tree's Retry acts on the selected node, so that node is selected first.
					TestSupport.Invoke(app, "onTreeViewRetryClicked");
					app.getMenuBarView().menuItemRun.PerformClick();
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));
					// The node still holds the same job, which is now in completed parsing.
					Assert.Same(project.completedParsingJobs, ((JobType)three.Nodes[1].Tag).queue);
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		/// <summary>
		/// Edits the job's address, as the tree's Edit does around its dialog.
		/// </summary>
		private static void EditAddress(MainForm app, JobType job, string url)
		{
			// The form is built in EDIT_MODE on the job, and OK writes the typed address;
			// delegateEditJob then carries the edit into the tree and the queues.
			JobPropertiesForm form = new JobPropertiesForm(JobPropertiesForm.EDIT_MODE, job);
			try
			{
				TestSupport.Field<TextBox>(form, "textBoxURL").Text = url;
				TestSupport.Invoke(form, "buttonOK_Click");
			}
			finally
			{
				form.Dispose();
			}
			app.delegateEditJob(job);
		}

		[Fact]
		public void ABrokenLinkEditedAndRetriedFromTheTreeIsFetchedAtItsNewAddress()
		{
			using (LocalSite site = new LocalSite(Site()))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					ProjectContext project = TestSupport.Crawl(app, site.Root);
					TreeView tree = app.getLinkStructureTree();
					// Index 1 under the root is missing.html, which the crawl left in failed
					// parsing.
					TreeNode missing = tree.Nodes[0].Nodes[1];
					JobType job = (JobType)missing.Tag;
					Assert.Same(project.failedParsingJobs, job.queue);

					EditAddress(app, job, site.Root + "found.html");
					// The node text and the parsed-link history follow the edit: the old address
					// is dropped and the new one recorded.
					Assert.Equal(site.Root + "found.html", missing.Text);
					Assert.False(project.mainJobAdapter.isParsedLinkExisted(site.Root + "missing.html"));
					Assert.True(project.mainJobAdapter.isParsedLinkExisted(site.Root + "found.html"));

					tree.SelectedNode = missing;
					TestSupport.Invoke(app, "onTreeViewRetryClicked");
					// Retry puts the same job object back in pending parsing. Run then fetches it
					// at its new address and finds z.zip.
					Assert.Same(project.pendingParsingJobQueue, job.queue);

					app.getMenuBarView().menuItemRun.PerformClick();
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));
					Assert.Same(project.completedParsingJobs, job.queue);
					Assert.Equal(site.Root + "files/z.zip", missing.Nodes[0].Text);
					Assert.True(IsQueued(project, site.Root + "files/z.zip"));
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void ADownloadEditedToAFileWithoutExtensionAndRetriedIsSavedBesideTheOneOfThatName()
		{
			// The root links to old.zip, which the site does not serve, so that download fails.
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"old.zip\">Old</a>" } },
				{ "/README", new[] { "text/plain", "read me" } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					ProjectContext project = TestSupport.Crawl(app, site.Root);
					string saveDir = project.preferences.savePreference.saveDirectory;
					// A file named README is already in the save directory before the retry.
					File.WriteAllText(Path.Combine(saveDir, "README"), "saved before");
					TreeNode old = app.getLinkStructureTree().Nodes[0].Nodes[0];
					JobType job = (JobType)old.Tag;
					Assert.Same(project.failedDownloadJobs, job.queue);

					EditAddress(app, job, site.Root + "README");
					app.getLinkStructureTree().SelectedNode = old;
					TestSupport.Invoke(app, "onTreeViewRetryClicked");
					app.getMenuBarView().menuItemRun.PerformClick();
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));

					Assert.Same(project.completedDownloadJobs, job.queue);
					Assert.Equal("saved before", File.ReadAllText(Path.Combine(saveDir, "README")));
					// The fetched README does not overwrite that file; it is saved as "README
					// (1)", with the number at the end because the name has no extension.
					Assert.Equal("read me", File.ReadAllText(Path.Combine(saveDir, "README (1)")));
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void PageAndDownloadQueuedListTheirQueuesAndRetryAllPutsTheFailedPageBackInTheQueue()
		{
			using (LocalSite site = new LocalSite(Site()))
			{
				MainForm app = TestSupport.CreateMainForm();
				JobQueuedForm pages = null, downloads = null;
				try
				{
					ProjectContext project = TestSupport.Crawl(app, site.Root);
					// As Project > Page Queued and Download Queued build them, shown without the dialog loop.
					pages = new JobQueuedForm(app, JobQueuedForm.PAGE_JOB_TYPE, app.getProjectContext());
					downloads = new JobQueuedForm(app, JobQueuedForm.DOWNLOAD_JOB_TYPE, app.getProjectContext());
					pages.Show();
					downloads.Show();
					// After the crawl nothing is pending. For pages, the root, a.html and b.html
					// are completed and missing.html has failed; both zips are completed
					// downloads.
					Assert.Empty(Listed(pages, JobQueuedForm.PENDING_TAB_PAGE_INDEX));
					Assert.Equal(new[] { site.Root, site.Root + "a.html", site.Root + "b.html" }, Listed(pages, JobQueuedForm.COMPLETED_TAB_PAGE_INDEX));
					Assert.Equal(new[] { site.Root + "missing.html" }, Listed(pages, JobQueuedForm.FAILED_TAB_PAGE_INDEX));
					Assert.Empty(Listed(downloads, JobQueuedForm.PENDING_TAB_PAGE_INDEX));
					Assert.Equal(new[] { site.Root + "files/x.zip", site.Root + "files/y.zip" }, Listed(downloads, JobQueuedForm.COMPLETED_TAB_PAGE_INDEX));
					Assert.Empty(Listed(downloads, JobQueuedForm.FAILED_TAB_PAGE_INDEX));

					// Retry All on the page window's Failed tab, the one left open.
					TestSupport.Invoke(pages, "onListViewRetryAll_Click");

					// Retry All empties failed parsing and puts missing.html at the head of
					// pending, and the open window's lists follow the change.
					Assert.Equal(0, project.failedParsingJobs.count());
					Assert.Equal(site.Root + "missing.html", project.pendingParsingJobQueue.peek().url);
					Assert.Empty(Listed(pages, JobQueuedForm.FAILED_TAB_PAGE_INDEX));
					Assert.Equal(new[] { site.Root + "missing.html" }, Listed(pages, JobQueuedForm.PENDING_TAB_PAGE_INDEX));
				}
				finally
				{
					// A window is still null if its constructor threw, so each one is checked
					// before it is disposed.
					if (pages != null)
						pages.Dispose();
					if (downloads != null)
						downloads.Dispose();
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void TheTreesBrowseCopyExpandCollapseAndPropertiesActOnTheSelectedLink()
		{
			using (LocalSite site = new LocalSite(Site()))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					TestSupport.Crawl(app, site.Root);
					TreeView tree = app.getLinkStructureTree();
					TreeNode root = tree.Nodes[0];
					// Index 2 under the root is x.zip.
					TreeNode zip = root.Nodes[2];
					tree.SelectedNode = zip;
					// The Project Info tab is shown first so that the switch to Browser can be
					// seen.
					app.viewProjectInfo();

					TestSupport.Invoke(app, "onTreeViewBrowseClicked");
					Assert.Equal(site.Root + "files/x.zip", app.getWebBrowser().getURL());
					Assert.Equal("Browser", TestSupport.Field<TabControl>(app, "tabControl").SelectedTab.Text);

					TestSupport.Invoke(app, "onTreeViewCopyClicked");
					// Copy puts the selected node's address on the clipboard as text.
					Assert.Equal(site.Root + "files/x.zip", Clipboard.GetText());

					// Expand All opens the root and its children; Collapse All closes them again.
					TestSupport.Invoke(app, "onTreeViewExpandAllClicked");
					Assert.True(root.IsExpanded && root.Nodes[0].IsExpanded);
					TestSupport.Invoke(app, "onTreeViewCollapseAllClicked");
					Assert.False(root.IsExpanded || root.Nodes[0].IsExpanded);

					// Properties, as the tree's handler builds it around its dialog.
					JobPropertiesForm form = new JobPropertiesForm(JobPropertiesForm.VIEW_ONLY_MODE, (Job)zip.Tag);
					try
					{
						Assert.Equal("Download Properties", form.Text);
						// Expected values for x.zip: depth 1; size 2, from its two-byte body "xx";
						// status COMPLETED; description X, from the link text; and the site root
						// as referrer.
						Assert.Equal(new[] { site.Root + "files/x.zip", "1", "2", "COMPLETED", "X", site.Root },
							new[] { "textBoxURL", "textBoxDepth", "textBoxSize", "textBoxStatus", "textBoxDescription", "textBoxReferrer" }
								.Select(name => TestSupport.Field<TextBox>(form, name).Text));
					}
					finally
					{
						form.Dispose();
					}
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}
	}
}
