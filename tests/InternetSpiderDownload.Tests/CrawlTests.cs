using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Velrinia.WebSpider;
using MainForm = Velrinia.Application.InternetSpiderDownload.InternetSpiderDownload;

namespace InternetSpiderDownload.Tests
{
	public class CrawlTests
	{
		private static Dictionary<string, string[]> Site()
		{
			return new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<html><body><a href=\"a.html\">Page A</a> <a href='files/x.zip'>X</a>"
					+ " <a href=/missing.html>gone</a> <!-- <a href=\"hidden.html\">h</a> --> <img src=\"logo.gif\"></body></html>" } },
				{ "/a.html", new[] { "text/html", "<a href=\"/\">home</a><a href=\"a.html#top\">self</a><a href=\"b.html\">B</a><a href=\"files/y.zip\">Y</a>" } },
				{ "/b.html", new[] { "text/html", "<a href=\"files/z.zip\">Z</a>" } },
				{ "/files/x.zip", new[] { "application/zip", "xx" } },
				{ "/files/y.zip", new[] { "application/zip", "yyy" } },
				{ "/files/z.zip", new[] { "application/zip", "z" } },
				{ "/logo.gif", new[] { "image/gif", "gif" } },
			};
		}

		[Fact]
		public void ACrawlFromTheMainWindowFillsTheTreeAndDownloadsTheListedFiles()
		{
			using (LocalSite site = new LocalSite(Site()))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					string saveDir = Path.Combine(Environment.CurrentDirectory, "Downloads");
					ProjectContext project = new ProjectContext();
					project.mainJobAdapter.add(new Job(0, site.Root, null, null));
					project.parsingConstrains.depth = 1;
					project.downloadConstrains.addFileTypeSizeConstrain("Archive", new[] { "zip" }, new SizeRange());
					project.downloadConstrains.addFileTypeSizeConstrain("HTML", new[] { "(parsed pages)" }, new SizeRange());
					project.preferences.savePreference.saveDirectory = saveDir;
					project.preferences.savePreference.tmpDirectory = saveDir;
					project.preferences.savePreference.saveMethod = 3;
					project.currentState = ProjectContext.RUNNING;

					app.updateContexts(project, null, null);
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));

					TreeNode root = app.getLinkStructureTree().Nodes[0];
					Assert.Equal(site.Root, root.Text);
					List<string> children = new List<string>();
					foreach (TreeNode node in root.Nodes)
						children.Add(node.Text);
					Assert.Equal(new[] { site.Root + "a.html", site.Root + "missing.html", site.Root + "files/x.zip" }, children);
					TreeNode pageA = root.Nodes[0];
					Assert.Single(pageA.Nodes);
					Assert.Equal(site.Root + "files/y.zip", pageA.Nodes[0].Text);

					Assert.Equal(2, project.completedParsingJobs.count());
					Assert.Equal(site.Root + "missing.html", project.failedParsingJobs.peek().url);
					Assert.Equal(2, project.completedDownloadJobs.count());
					string hostDir = Path.Combine(saveDir, new Uri(site.Root).Host + "_" + new Uri(site.Root).Port);
					Assert.Equal("xx", File.ReadAllText(Path.Combine(hostDir, "files", "x.zip")));
					Assert.Equal("yyy", File.ReadAllText(Path.Combine(hostDir, "files", "y.zip")));
					Assert.True(File.Exists(Path.Combine(hostDir, "index.html")));
					Assert.False(File.Exists(Path.Combine(hostDir, "logo.gif")));
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void SavePathsFollowTheSaveMethod()
		{
			JobType job = new Job(1, "http://127.0.0.1:8080/docs/a.zip?x=1", null, null);
			SavePreference preference = new SavePreference();
			string dir = preference.getSaveDirectory() + Path.DirectorySeparatorChar;

			Assert.Equal(dir + "a.zip", Downloader.getSavePath(job, preference, false));
			preference.saveMethod = 1;
			Assert.Equal(dir + "127.0.0.1:8080" + Path.DirectorySeparatorChar + "a.zip", Downloader.getSavePath(job, preference, false));
			preference.saveMethod = 2;
			Assert.Equal(dir + ".ZIP" + Path.DirectorySeparatorChar + "a.zip", Downloader.getSavePath(job, preference, false));
			preference.saveMethod = 3;
			Assert.Equal(dir + Path.Combine("127.0.0.1_8080", "docs", "a.zip"), Downloader.getSavePath(job, preference, false));
			Assert.Equal(Path.Combine("127.0.0.1_8080", "docs", "index.html"),
				LinkParser.getLocalizedVirtualSavePath("http://127.0.0.1:8080/docs/", true, Path.DirectorySeparatorChar));
			Assert.ThrowsAny<Exception>(() => Downloader.getSavePath(new Job(1, "http://h/../../etc/passwd", null, null), preference, false));
		}
	}
}
