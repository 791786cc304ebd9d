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
	public class QueueTests
	{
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

		/// <summary>
		/// Crawls the site to its end and marks the project completed, as the statistics timer does.
		/// </summary>
		private static ProjectContext Crawl(MainForm app, LocalSite site)
		{
			ProjectContext project = new ProjectContext();
			project.mainJobAdapter.add(new Job(0, site.Root, null, null));
			project.parsingConstrains.depth = 2;
			project.downloadConstrains.addFileTypeSizeConstrain("Archive", new[] { "zip" }, new SizeRange());
			project.preferences.savePreference.saveDirectory = Path.Combine(Environment.CurrentDirectory, "Downloads");
			project.currentState = ProjectContext.RUNNING;
			app.updateContexts(project, null, null);
			app.getStatisticsPanel().stopUpdates();
			Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));
			project.currentState = ProjectContext.COMPLETED;
			app.updateContexts(project, app.getParsingController(), app.getDownloadController());
			return project;
		}

		private static bool IsQueued(ProjectContext project, string url)
		{
			foreach (JobQueue queue in new JobQueue[] {
				project.pendingParsingJobQueue, project.completedParsingJobs, project.failedParsingJobs,
				project.pendingDownloadJobQueue, project.completedDownloadJobs, project.failedDownloadJobs })
				foreach (JobType job in queue)
					if (job.url == url)
						return true;
			return false;
		}

		[Fact]
		public void DeleteRemovesTheBranchWithItsQueuedJobsAndHistory()
		{
			using (LocalSite site = new LocalSite(Site()))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					ProjectContext project = Crawl(app, site);
					TreeNode root = app.getLinkStructureTree().Nodes[0];
					TreeNode a = root.Nodes[0];
					Assert.Equal(site.Root + "a.html", a.Text);
					Assert.True(project.mainJobAdapter.isParsedLinkExisted(site.Root + "b.html"));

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
		public void ABrokenLinkEditedAndRetriedFromTheTreeIsFetchedAtItsNewAddress()
		{
			using (LocalSite site = new LocalSite(Site()))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					ProjectContext project = Crawl(app, site);
					TreeView tree = app.getLinkStructureTree();
					TreeNode missing = tree.Nodes[0].Nodes[1];
					JobType job = (JobType)missing.Tag;
					Assert.Same(project.failedParsingJobs, job.queue);

					// Edit, as the tree's Edit does around its dialog.
					JobPropertiesForm form = new JobPropertiesForm(JobPropertiesForm.EDIT_MODE, job);
					try
					{
						TestSupport.Field<TextBox>(form, "textBoxURL").Text = site.Root + "found.html";
						TestSupport.Invoke(form, "buttonOK_Click");
					}
					finally
					{
						form.Dispose();
					}
					app.delegateEditJob(job);
					Assert.Equal(site.Root + "found.html", missing.Text);
					Assert.False(project.mainJobAdapter.isParsedLinkExisted(site.Root + "missing.html"));
					Assert.True(project.mainJobAdapter.isParsedLinkExisted(site.Root + "found.html"));

					tree.SelectedNode = missing;
					TestSupport.Invoke(app, "onTreeViewRetryClicked");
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
	}
}
