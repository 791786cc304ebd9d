/*
 * Runs the crawler end to end through the main window against a LocalSite that serves an in-memory
 * map from path to content type and body. Most tests build a ProjectContext with one starting Job,
 * file-type constraints and save preferences, hand it to the window with updateContexts already
 * RUNNING, and poll until parsingStatus and downloadStatus both hold before checking the link
 * tree, job queues and saved files. Each finally block detaches the project with null contexts
 * before disposing the window. The last test calls Downloader.getSavePath and
 * LinkParser.getLocalizedVirtualSavePath directly, with no window.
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
	public class CrawlTests
	{
		/// <summary>
		/// The root links a.html, files/x.zip, a missing page, a link hidden inside an HTML comment
		/// and an image; a.html links home, to itself with a fragment, to b.html and to
		/// files/y.zip; b.html links files/z.zip; missing.html and hidden.html have no entry.
		/// </summary>
		private static Dictionary<string, string[]> Site()
		{
			// Each value is { content type, body }.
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
			// The site is disposed at the end of the using, after the finally block has detached
			// and disposed the window.
			using (LocalSite site = new LocalSite(Site()))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					// Downloads under the current directory, the same folder SavePreference's
					// constructor picks by default.
					string saveDir = Path.Combine(Environment.CurrentDirectory, "Downloads");
					ProjectContext project = new ProjectContext();
					project.mainJobAdapter.add(new Job(0, site.Root, null, null));
					// With depth 1 the start page and the pages it links are parsed, but pages
					// found on those, such as b.html, are not followed, so z.zip is never reached.
					project.parsingConstrains.depth = 1;
					// An empty SizeRange keeps both bounds at -1, so zip files of any size are
					// accepted.
					project.downloadConstrains.addFileTypeSizeConstrain("Archive", new[] { "zip" }, new SizeRange());
					// The "(parsed pages)" entry has parsed HTML pages saved as well; the root
					// page turns up as index.html below.
					project.downloadConstrains.addFileTypeSizeConstrain("HTML", new[] { "(parsed pages)" }, new SizeRange());
					project.preferences.savePreference.saveDirectory = saveDir;
					project.preferences.savePreference.tmpDirectory = saveDir;
					// Method 3 mirrors each URL's path under the host folder, which is why x.zip
					// is looked for under files.
					project.preferences.savePreference.saveMethod = 3;
					// Handed over already RUNNING, the project starts crawling inside
					// updateContexts, with no menu click.
					project.currentState = ProjectContext.RUNNING;

					app.updateContexts(project, null, null);
					// The statistics panel's periodic updates are stopped after each context
					// change or run; the assertions read the project and the window directly.
					app.getStatisticsPanel().stopUpdates();
					// WaitFor polls the condition until it holds or its limit of 60 passes; both
					// flags true means parsing and downloading are done.
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));

					TreeNode root = app.getLinkStructureTree().Nodes[0];
					// The tree's root node is labelled with the starting address itself.
					Assert.Equal(site.Root, root.Text);
					List<string> children = new List<string>();
					foreach (TreeNode node in root.Nodes)
						children.Add(node.Text);
					// Children keep the page's link order; hidden.html, inside an HTML comment,
					// and logo.gif, which no constraint accepts, are absent, while missing.html is
					// listed although it fails.
					Assert.Equal(new[] { site.Root + "a.html", site.Root + "missing.html", site.Root + "files/x.zip" }, children);
					TreeNode pageA = root.Nodes[0];
					// Under a.html only y.zip remains: the links to the root and to a.html#top
					// point at pages already in the tree, and b.html lies beyond the depth.
					Assert.Single(pageA.Nodes);
					Assert.Equal(site.Root + "files/y.zip", pageA.Nodes[0].Text);

					// Two pages parsed, the root and a.html; missing.html is the failed parsing
					// job.
					Assert.Equal(2, project.completedParsingJobs.count());
					Assert.Equal(site.Root + "missing.html", project.failedParsingJobs.peek().url);
					// Only x.zip and y.zip count as completed downloads; the saved index.html is
					// not among them.
					Assert.Equal(2, project.completedDownloadJobs.count());
					// MirrorFolder gives the host's folder inside the save folder, where method 3
					// places files.
					string hostDir = site.MirrorFolder(saveDir);
					Assert.Equal("xx", File.ReadAllText(Path.Combine(hostDir, "files", "x.zip")));
					Assert.Equal("yyy", File.ReadAllText(Path.Combine(hostDir, "files", "y.zip")));
					Assert.True(File.Exists(Path.Combine(hostDir, "index.html")));
					// The image is neither downloaded nor saved, since only zip files and parsed
					// pages are allowed.
					Assert.False(File.Exists(Path.Combine(hostDir, "logo.gif")));
				}
				finally
				{
					// Passing nulls detaches the project from the window before it is disposed,
					// also when an assertion has failed.
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void RestartCrawlsTheCurrentStartingAddressAgainAndRestartAllCrawlsEveryOne()
		{
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/one/", new[] { "text/html", "<a href=\"1.zip\">1</a>" } },
				{ "/two/", new[] { "text/html", "<a href=\"2.zip\">2</a>" } },
				{ "/one/1.zip", new[] { "application/zip", "1" } },
				{ "/two/2.zip", new[] { "application/zip", "2" } },
				{ "/one/new.zip", new[] { "application/zip", "n" } },
				{ "/two/new.zip", new[] { "application/zip", "n" } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					// TestSupport.Crawl runs a first crawl of both starting addresses and returns
					// its project.
					ProjectContext project = TestSupport.Crawl(app, site.Root + "one/", site.Root + "two/");
					// Both pages gain a link, which only a crawl started over finds.
					pages["/one/"] = new[] { "text/html", "<a href=\"1.zip\">1</a> <a href=\"new.zip\">N</a>" };
					// LocalSite keeps serving from this same dictionary, so the edited bodies are
					// what the next crawl reads.
					pages["/two/"] = new[] { "text/html", "<a href=\"2.zip\">2</a> <a href=\"new.zip\">N</a>" };
					// Renders each root as its address, a colon and its children relative to it,
					// for example root + "two/" followed by ": 2.zip new.zip".
					Func<string[]> tree = () => app.getLinkStructureTree().Nodes.Cast<TreeNode>()
						.Select(root => root.Text + ":" + string.Concat(root.Nodes.Cast<TreeNode>().Select(node => " " + node.Text.Substring(root.Text.Length)))).ToArray();
					MenuBarView menu = app.getMenuBarView();

					// Restart crawls only the current starting address again, here two/, so only
					// its new.zip is found.
					menu.menuItemRestart.PerformClick();
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));
					Assert.Equal(new[] { site.Root + "one/: 1.zip", site.Root + "two/: 2.zip new.zip" }, tree());
					// Three downloads: 1.zip, 2.zip and two/new.zip.
					Assert.Equal(3, project.completedDownloadJobs.count());

					// Restart All crawls both addresses again, adding one/new.zip.
					menu.menuItemRestartAll.PerformClick();
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));
					Assert.Equal(new[] { site.Root + "one/: 1.zip new.zip", site.Root + "two/: 2.zip new.zip" }, tree());
					// Four, not six: files completed in earlier crawls are not counted again.
					Assert.Equal(4, project.completedDownloadJobs.count());
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void ProjectInfoShowsTheCrawlsJobCountsAndSizes()
		{
			// Every page body is padded to 512 characters and the files are 1024 and 2048
			// characters, so the sizes below come out in whole kilobytes.
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"a.html\">A</a> <a href=\"missing.html\">M</a> <a href=\"x.zip\">X</a>".PadRight(512) } },
				{ "/a.html", new[] { "text/html", "<a href=\"y.zip\">Y</a>".PadRight(512) } },
				{ "/x.zip", new[] { "application/zip", new string('x', 1024) } },
				{ "/y.zip", new[] { "application/zip", new string('y', 2048) } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					// The crawl from the root runs to its end before the panel is read.
					TestSupport.Crawl(app, site.Root);
					StatisticsPanel panel = app.getStatisticsPanel();
					// What the statistics timer shows at each tick, short of its completion message.
					panel.getUpdater().displayProjectStatistics();

					// Pending, completed, failed and total: pages, then downloads.
					System.Data.DataTable table = panel.getOverallStatisticsDataTable();
					// Pages: none pending, the root and a.html completed, missing.html failed,
					// three in all; downloads: x.zip and y.zip completed, none pending or failed.
					Assert.Equal(new object[] { 0, 2, 1, 3, 0, 2, 0, 2 },
						new[] { 0, 1 }.SelectMany(column => table.Rows.Cast<System.Data.DataRow>().Select(row => row[column])));
					// Pages 512 + 512 = 1024 bytes, 1 KB; downloads 1024 + 2048 = 3072 bytes, 3
					// KB; total 4096 bytes, 4 KB; the task label shows the starting address.
					Assert.Equal(new[] { "1 KB", "3 KB", "4 KB", site.Root },
						new[] { "labelOverallPageSize", "labelOverallDownloadSize", "labelOverallTotalSize", "labelTaskURL" }
							.Select(name => TestSupport.Field<Label>(panel, name).Text));
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void ACrawlPausedAndRunAgainWhileFilesArriveSavesEachFileOnce()
		{
			Dictionary<string, string[]> pages = new Dictionary<string, string[]>();
			string index = "";
			for (int i = 0; i < 60; i++)
			{
				// Each body starts with its index and is padded with 3000 + i g's, so every file
				// differs in content and length and a mixed-up or cut-short save shows in the
				// content check.
				pages["/m" + i + ".gif"] = new[] { "image/gif", i + new string('g', 3000 + i) };
				index += "<img src=\"m" + i + ".gif\">";
			}
			pages["/"] = new[] { "text/html", index };
			// ChunkDelay slows the site's replies so that pauses fall while files are still
			// arriving.
			using (LocalSite site = new LocalSite(pages) { ChunkDelay = 40 })
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					string saveDir = Path.Combine(Environment.CurrentDirectory, "Downloads");
					ProjectContext project = new ProjectContext();
					project.mainJobAdapter.add(new Job(0, site.Root, null, null));
					project.downloadConstrains.addFileTypeSizeConstrain("Image", new[] { "gif" }, new SizeRange());
					project.preferences.savePreference.saveDirectory = saveDir;
					// Partial downloads share the save folder, so any partial file left behind
					// would show up in the name list below.
					project.preferences.savePreference.tmpDirectory = saveDir;
					project.currentState = ProjectContext.RUNNING;
					app.updateContexts(project, null, null);
					app.getStatisticsPanel().stopUpdates();

					MenuBarView menu = app.getMenuBarView();
					// Eight pause-run cycles, each after about three more downloads complete;
					// WaitFor's result is ignored, so a slow cycle moves on once its limit passes.
					for (int cycle = 0; cycle < 8; cycle++)
					{
						int done = project.completedDownloadJobs.count();
						TestSupport.WaitFor(() => project.completedDownloadJobs.count() >= done + 3, 10);
						// Pause and Run back to back, while other files are in mid-download.
						menu.menuItemPause.PerformClick();
						menu.menuItemRun.PerformClick();
						app.getStatisticsPanel().stopUpdates();
					}
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));

					// With fileNamePollutionControlMethod at its default 0, a second save of a
					// name keeps both under a new name, so exactly the 60 expected names show each
					// file was saved once.
					string[] names = Array.ConvertAll(Directory.GetFiles(saveDir), Path.GetFileName);
					Array.Sort(names);
					List<string> expected = new List<string>();
					for (int i = 0; i < 60; i++)
						expected.Add("m" + i + ".gif");
					expected.Sort(StringComparer.Ordinal);
					Assert.Equal(expected.ToArray(), names);
					foreach (string name in names)
						Assert.Equal(pages["/" + name][1], File.ReadAllText(Path.Combine(saveDir, name)));
					// Sixty completed jobs: no file is counted twice.
					Assert.Equal(60, project.completedDownloadJobs.count());
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void ACrawlPausedWhileAPageAndAFileWaitBetweenRetriesAsksNothingMoreAndAfterRunSavesThemOnce()
		{
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"wait.html\">W</a><img src=\"f1.gif\">" } },
				{ "/wait.html", new[] { "text/html", "waited" } },
				{ "/f1.gif", new[] { "image/gif", "f1" } },
			};
			// The site does not serve the paths named in Unavailable, so the page and the file
			// keep failing.
			using (LocalSite site = new LocalSite(pages) { Unavailable = new[] { "/wait.html", "/f1.gif" } })
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					string saveDir = Path.Combine(Environment.CurrentDirectory, "Downloads");
					ProjectContext project = new ProjectContext();
					project.mainJobAdapter.add(new Job(0, site.Root, null, null));
					project.downloadConstrains.addFileTypeSizeConstrain("Image", new[] { "gif" }, new SizeRange());
					project.downloadConstrains.addFileTypeSizeConstrain("HTML", new[] { "(parsed pages)" }, new SizeRange());
					project.preferences.savePreference.saveDirectory = saveDir;
					project.preferences.savePreference.tmpDirectory = saveDir;
					// Thirty retries one second apart keep both jobs waiting between tries
					// throughout the pause.
					project.preferences.parsingPreference.connectionRetries = 30;
					project.preferences.parsingPreference.connectionPauseSec = 1;
					project.preferences.downloadPreference.connectionRetries = 30;
					project.preferences.downloadPreference.connectionPauseSec = 1;
					project.currentState = ProjectContext.RUNNING;
					app.updateContexts(project, null, null);
					app.getStatisticsPanel().stopUpdates();

					// Requests counts requests per path; GetOrAdd reads 0 for a path not yet
					// asked.
					Func<string, int> asked = path => site.Requests.GetOrAdd(path, 0);
					// Two requests each means both jobs have failed at least once and are in their
					// retry wait.
					Assert.True(TestSupport.WaitFor(() => asked("/wait.html") >= 2 && asked("/f1.gif") >= 2, 20));
					MenuBarView menu = app.getMenuBarView();
					menu.menuItemPause.PerformClick();
					int pageAsked = asked("/wait.html"), fileAsked = asked("/f1.gif");
					// A condition that never holds makes WaitFor wait out its whole limit of 3.
					TestSupport.WaitFor(() => false, 3);
					// No new request reaches either path while paused.
					Assert.Equal(pageAsked, asked("/wait.html"));
					Assert.Equal(fileAsked, asked("/f1.gif"));

					menu.menuItemRun.PerformClick();
					app.getStatisticsPanel().stopUpdates();
					// Cleared after Run, so the retries that follow succeed.
					site.Unavailable = new string[0];
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 30));
					string[] names = Array.ConvertAll(Directory.GetFiles(saveDir), Path.GetFileName);
					Array.Sort(names, StringComparer.Ordinal);
					// With save method 0 files lie flat in the save folder; exactly these two
					// names means neither was saved twice under a new name.
					Assert.Equal(new[] { "f1.gif", "wait.html" }, names);
					Assert.Equal("f1", File.ReadAllText(Path.Combine(saveDir, "f1.gif")));
					Assert.Equal("waited", File.ReadAllText(Path.Combine(saveDir, "wait.html")));
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void APauseWhileTheParserHandsLinksToTheWindowAnswersAtOnceAndSavesEachPageOnce()
		{
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"a.html\">A</a><a href=\"b.html\">B</a>" } },
				{ "/a.html", new[] { "text/html", "a" } },
				{ "/b.html", new[] { "text/html", "b" } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					string saveDir = Path.Combine(Environment.CurrentDirectory, "Downloads");
					ProjectContext project = new ProjectContext();
					project.mainJobAdapter.add(new Job(0, site.Root, null, null));
					project.downloadConstrains.addFileTypeSizeConstrain("HTML", new[] { "(parsed pages)" }, new SizeRange());
					project.preferences.savePreference.saveDirectory = saveDir;
					// tmpDirectory is left at its default, the Downloads folder under the current
					// directory, which is also saveDir here.
					project.preferences.savePreference.saveMethod = 3;
					project.currentState = ProjectContext.RUNNING;
					app.updateContexts(project, null, null);
					app.getStatisticsPanel().stopUpdates();

					// One node in the tree means the home page was parsed and shown.
					Assert.True(TestSupport.WaitFor(() => app.getLinkStructureTree().Nodes.Count == 1, 10));
					// The window takes no message now, so the parser, with the home page read, waits for it to take its links.
					System.Threading.Thread.Sleep(1000);
					// Times the Pause click on this thread, the one the window runs on.
					System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
					MenuBarView menu = app.getMenuBarView();
					menu.menuItemPause.PerformClick();
					// Pause must return within two seconds although the parser is held up waiting
					// on the window.
					Assert.InRange(watch.ElapsedMilliseconds, 0, 2000);
					menu.menuItemRun.PerformClick();
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 30));
					string hostDir = site.MirrorFolder(saveDir);
					string[] names = Array.ConvertAll(Directory.GetFiles(hostDir), Path.GetFileName);
					Array.Sort(names, StringComparer.Ordinal);
					// Each page once: a.html, b.html, and the root as index.html, with no renamed
					// copies.
					Assert.Equal(new[] { "a.html", "b.html", "index.html" }, names);
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void ThePagesParsedAreThoseWithTheProjectsPageExtensions()
		{
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"page.xyz\">P</a> <a href=\"a.html\">A</a>" } },
				{ "/page.xyz", new[] { "text/html", "<a href=\"deep.zip\">D</a>" } },
				{ "/a.html", new[] { "text/html", "<a href=\"other.zip\">O</a>" } },
				{ "/deep.zip", new[] { "application/zip", "d" } },
				{ "/other.zip", new[] { "application/zip", "o" } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					ProjectContext project = new ProjectContext();
					project.mainJobAdapter.add(new Job(0, site.Root, null, null));
					project.downloadConstrains.addFileTypeSizeConstrain("Archive", new[] { "zip" }, new SizeRange());
					project.preferences.savePreference.saveDirectory = Path.Combine(Environment.CurrentDirectory, "Downloads");
					// As the Preferences step stores its page file extensions: xyz added, html removed.
					project.preferences.parsingPreference.pageInfo.setFileExtensions(new[] { "htm", "xyz" });
					project.currentState = ProjectContext.RUNNING;
					app.updateContexts(project, null, null);
					app.getStatisticsPanel().stopUpdates();
					Assert.True(TestSupport.WaitFor(() => project.parsingStatus && project.downloadStatus, 60));

					// The root, which has no extension, and page.xyz are parsed; a.html is not,
					// since html is no longer a page extension.
					Assert.Equal(new[] { site.Root, site.Root + "page.xyz" },
						project.completedParsingJobs.Cast<JobType>().Select(job => job.url).ToArray());
					// Only deep.zip, linked from page.xyz, is downloaded; other.zip sits on the
					// unparsed a.html.
					Assert.Equal(new[] { site.Root + "deep.zip" },
						project.completedDownloadJobs.Cast<JobType>().Select(job => job.url).ToArray());
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void AFileThatCannotBeSavedIsRecordedFailedAndKeepsWhatWasDownloaded()
		{
			string longName = new string('l', 300) + ".zip";
			Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
				{ "/", new[] { "text/html", "<a href=\"x.zip\">X</a> <a href=\"" + longName + "\">L</a>" } },
				{ "/x.zip", new[] { "application/zip", "xx" } },
				{ "/" + longName, new[] { "application/zip", "ll" } },
			};
			using (LocalSite site = new LocalSite(pages))
			{
				MainForm app = TestSupport.CreateMainForm();
				try
				{
					// A folder stands where x.zip is to be saved; the other name is too long for a file.
					Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "Downloads", "x.zip"));
					// RunCrawl runs the crawl from the root to its end and returns the project.
					ProjectContext project = TestSupport.RunCrawl(app, site.Root);

					// Neither file counts as completed.
					Assert.Equal(0, project.completedDownloadJobs.count());
					// Sorted ordinally, the long name comes first, as 'l' precedes 'x'.
					Assert.Equal(new[] { site.Root + longName, site.Root + "x.zip" },
						project.failedDownloadJobs.Cast<JobType>().Select(job => job.url).OrderBy(url => url, StringComparer.Ordinal));
					// Exactly one failed job is a RetryJob, and its savePath holds x.zip's "xx",
					// so the downloaded bytes are kept in a file although the final save failed.
					RetryJob x = project.failedDownloadJobs.Cast<JobType>().OfType<RetryJob>().Single();
					Assert.Equal("xx", File.ReadAllText(x.savePath));
				}
				finally
				{
					app.updateContexts(null, null, null);
					app.Dispose();
				}
			}
		}

		[Fact]
		public void ConnectionsAddedOrRemovedBeforeTheFirstRunAreLeftToIt()
		{
			// No site is needed: the project has no starting job.
			MainForm app = TestSupport.CreateMainForm();
			try
			{
				ProjectContext project = new ProjectContext();
				app.updateContexts(project, null, null);
				app.getStatisticsPanel().stopUpdates();
				DownloadController controller = app.getDownloadController();

				// The commands by which a changed connection number reaches the workers.
				controller.exec(DownloadController.COMMAND.CREATE_DOWNLOADER);
				controller.exec(DownloadController.COMMAND.DESTROY_DOWNLOADER);
				controller.exec(DownloadController.COMMAND.RUN);
				// RUN leaves exactly connectionNumber downloaders, so the earlier create and
				// destroy neither added to nor took from the count.
				Assert.Equal(project.preferences.downloadPreference.connectionNumber, controller.getDownloaderList().Count);
			}
			finally
			{
				app.updateContexts(null, null, null);
				app.Dispose();
			}
		}

		[Fact]
		public void SavePathsFollowTheSaveMethod()
		{
			JobType job = new Job(1, "http://127.0.0.1:8080/docs/a.zip?x=1", null, null);
			SavePreference preference = new SavePreference();
			// The default save directory, ending in a separator.
			string dir = preference.getSaveDirectory() + Path.DirectorySeparatorChar;

			// Method 0: the file name alone, with the query dropped.
			Assert.Equal(dir + "a.zip", Downloader.getSavePath(job, preference, false));
			preference.saveMethod = 1;
			// Method 1: a folder named after host and port, colon kept.
			Assert.Equal(dir + "127.0.0.1:8080" + Path.DirectorySeparatorChar + "a.zip", Downloader.getSavePath(job, preference, false));
			preference.saveMethod = 2;
			// Method 2: a folder named for the extension, upper case with its dot.
			Assert.Equal(dir + ".ZIP" + Path.DirectorySeparatorChar + "a.zip", Downloader.getSavePath(job, preference, false));
			preference.saveMethod = 3;
			// Method 3: a host folder with ':' turned into '_', then the URL's path.
			Assert.Equal(dir + Path.Combine("127.0.0.1_8080", "docs", "a.zip"), Downloader.getSavePath(job, preference, false));
			// A URL ending in a slash maps to index.html in its folder.
			Assert.Equal(Path.Combine("127.0.0.1_8080", "docs", "index.html"),
				LinkParser.getLocalizedVirtualSavePath("http://127.0.0.1:8080/docs/", true, Path.DirectorySeparatorChar));
			// A path climbing above the root with .. makes getSavePath throw instead of returning
			// a path.
			Assert.ThrowsAny<Exception>(() => Downloader.getSavePath(new Job(1, "http://h/../../etc/passwd", null, null), preference, false));
		}
	}
}
