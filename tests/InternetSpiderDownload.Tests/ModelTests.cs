/*
 * Unit checks of the spider's data model that need no window or network. A project written by
 * Serialization and read back must keep its jobs, queues, parsed links and settings. A file not
 * written with the same second argument is refused. Job queues must move a job when it is enqueued
 * elsewhere, and the name and page filters and RetryJob must sort jobs as the asserts expect. Each
 * test builds its objects directly and asserts on their state.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using Velrinia.Utility.Data;
using Velrinia.WebSpider;

namespace InternetSpiderDownload.Tests
{
	public class ModelTests
	{
		/// <summary>
		/// Gives a fresh name in the temp folder, a GUID in its 32-digit "N" form plus .isd, so no
		/// two tests share a file; nothing here deletes it.
		/// </summary>
		private static string TempFile()
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".isd");
		}

		[Fact]
		public void ProjectContextRoundTripsThroughSerialization()
		{
			ProjectContext project = new ProjectContext();
			// A starting address with a tree node attached, so the test can check that the loaded
			// copy does not keep the node.
			Job main = new Job(0, "http://127.0.0.1/", null, new TreeNode("http://127.0.0.1/"));
			project.mainJobAdapter.add(main);
			// Makes the added job the current one, which getCurrentMainJob reads back on the
			// loaded copy.
			project.getNextMainJob();
			project.mainJobAdapter.addParsedLink("http://127.0.0.1/a.html");
			project.pendingParsingJobQueue.enqueue(new Job(1, "http://127.0.0.1/a.html", "A", null));
			project.pendingDownloadJobQueue.enqueue(new Job(1, "http://127.0.0.1/f.zip", "F", null));
			project.preferences.privacyPreference.projectAuthentication = new Authentication("", "secret", "hint");
			project.preferences.getCookiePreference().customCookies = new Cookie[] { new Cookie("k", "v", "/", "127.0.0.1") };
			project.parsingConstrains.depth = 2;
			project.downloadConstrains.addFileTypeSizeConstrain("Archive", new string[] { "zip" }, new SizeRange(1, 1, 2, 2));
			string path = TempFile();

			// The fourth argument differs between writing and reading, and the load is expected to
			// succeed anyway; the second argument matches, and the next test shows that it must.
			Serialization.serialize(path, project, "001", "2.3");
			ProjectContext loaded = (ProjectContext)Serialization.deserialize(path, "001", "9.9", false, true);

			Assert.Equal("http://127.0.0.1/", loaded.getCurrentMainJob().url);
			Assert.Null(loaded.getCurrentMainJob().treeNode);
			Assert.True(loaded.mainJobAdapter.isParsedLinkExisted("http://127.0.0.1/a.html"));
			Assert.Equal("http://127.0.0.1/a.html", loaded.pendingParsingJobQueue.peek().url);
			// The loaded job points back at the loaded queue object itself, so the link between a
			// job and its queue survives the round trip.
			Assert.Same(loaded.pendingDownloadJobQueue, loaded.pendingDownloadJobQueue.peek().queue);
			Assert.Equal("secret", loaded.preferences.privacyPreference.projectAuthentication.getPassword());
			Assert.Equal("v", loaded.preferences.getCookiePreference().customCookies[0].Value);
			Assert.Equal(2, loaded.parsingConstrains.depth);
			// The range built from (1, 1, 2, 2) is expected to give an upper bound of 2 × 1024 ×
			// 1024 = 2,097,152 bytes.
			Assert.Equal(2L * 1024 * 1024, loaded.downloadConstrains.getSizeConstrain("zip").getToBytes());
		}

		[Fact]
		public void AFileOfAnotherProgramIsRefused()
		{
			string path = TempFile();
			// Plain text must fail with an IOException whose message is MSG_NOT_APPLICATION_FILE.
			File.WriteAllText(path, "just some text, not a project");
			Assert.Equal(Serialization.MSG_NOT_APPLICATION_FILE,
				Assert.Throws<IOException>(() => Serialization.deserialize(path, "001", "2.3", false, true)).Message);

			// A real serialized file written with "002" is refused as well when "001" is asked
			// for.
			Serialization.serialize(path, new ArrayList(), "002", "2.3");
			Assert.Throws<IOException>(() => Serialization.deserialize(path, "001", "2.3", false, true));
		}

		[Fact]
		public void QueueKeepsOrderAndEnumeratesAfterRemovals()
		{
			JobQueue from = new JobQueue(JobQueue.JOB_TYPE_DOWNLOAD, JobQueue.JOB_STATUS_PENDING);
			JobQueue to = new JobQueue(JobQueue.JOB_TYPE_DOWNLOAD, JobQueue.JOB_STATUS_FAILED);
			Job a = new Job(1, "a", null, null), b = new Job(1, "b", null, null), c = new Job(1, "c", null, null);
			from.enqueue(a); from.enqueue(b); from.enqueue(c);

			// Enqueuing b into another queue unlinks it from the first: the count drops from 3 to
			// 2, and b.queue now names the new queue.
			to.enqueue(b);
			Assert.Equal(2, from.count());
			Assert.Same(to, b.queue);

			ArrayList seen = new ArrayList();
			// Enumerating after that removal still yields the remaining jobs in the order they
			// were added.
			foreach (JobType job in from)
				seen.Add(job.url);
			Assert.Equal(new object[] { "a", "c" }, seen.ToArray());

			// isolate takes a out without returning it, so dequeue yields c, then null once the
			// queue is empty.
			from.isolate(a);
			Assert.Same(c, from.dequeue());
			Assert.Null(from.dequeue());
			Assert.Equal(0, from.count());

			// A job swapped in belongs to the queue, so moving it on unlinks it from there.
			Job d = new Job(1, "d", null, null);
			from.enqueue(a); from.enqueue(c);
			from.exchange(c, d);
			to.enqueue(d);
			// Only a is left once d has moved on to the other queue.
			Assert.Equal(1, from.count());
			Assert.Same(a, from.dequeue());
			Assert.Null(from.dequeue());
		}

		[Fact]
		public void ReloadingTheCurrentStartingAddressOnceTheLastIsRemovedDoesNothing()
		{
			// A single starting address is made current, moved past, then removed; reloading after
			// that must leave no current job instead of bringing the removed address back.
			MainJobAdapter adapter = new MainJobAdapter();
			adapter.add(new Job(0, "http://127.0.0.1/", null, null));
			adapter.getNextMainJob();
			adapter.forwardMainJob();
			adapter.remove("http://127.0.0.1/");

			adapter.reloadCurrentMainJob();
			Assert.Null(adapter.getCurrentMainJob());
		}

		/// <summary>
		/// NoInlining keeps the filter local to this frame, so once the method returns, nothing on
		/// the test's stack reaches it and the GC.Collect below can reclaim it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static ArrayList PageLinks(ArrayList links, ProjectContext project)
		{
			PageMediaFilter filter = new PageMediaFilter(links, project);
			filter.filter();
			return filter.getPageLinks();
		}

		[Fact]
		public void FiltersSortEachLinkOnceAndLeaveTheListsTheyHandOut()
		{
			// Links that match a listed word go to the filtered list, in input order; the rest go
			// to the unfiltered list.
			NameFilter names = new NameFilter(new ArrayList { "http://h/photo.jpg", "http://h/a.zip", "http://h/b.gif" },
				new ArrayList { "photo", "zip" });
			names.filter();
			Assert.Equal(new object[] { "http://h/photo.jpg", "http://h/a.zip" }, names.getFilteredLinks().ToArray());
			Assert.Equal(new object[] { "http://h/b.gif" }, names.getUnfilteredLinks().ToArray());

			// A link with no dot and no slash is a page, and the filter, once collected, leaves the lists alone.
			ArrayList links = new ArrayList { new LinkInfo("http://h/a.html", "A"), new LinkInfo("about", "About") };
			ArrayList pages = PageLinks(links, new ProjectContext());
			// Collecting and then waiting for finalizers makes sure that any cleanup the reclaimed
			// filter does has run before the asserts.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Assert.Equal(new[] { "http://h/a.html", "about" }, pages.Cast<LinkInfo>().Select(link => link.url));
			// The list handed to the filter still holds both links afterwards.
			Assert.Equal(2, links.Count);
		}

		[Fact]
		public void OnlyFinishedJobsAreRetriedAndConvertKeepsTheTreeNode()
		{
			ProjectContext project = new ProjectContext();
			TreeNode node = new TreeNode("f.zip");
			Job job = new Job(1, "http://127.0.0.1/f.zip", "F", node);
			node.Tag = job;
			project.pendingDownloadJobQueue.enqueue(job);
			// A job that is still pending is not retryable, and retry leaves it in its queue.
			Assert.False(job.isRetryable());
			RetryJob.retry(job, null, project.failedDownloadJobs, project);
			Assert.Same(project.pendingDownloadJobQueue, job.queue);

			project.pendingDownloadJobQueue.dequeue();
			// convert sets the tree node's Tag to the new RetryJob and carries the node over, so
			// the tree keeps pointing at the live job.
			RetryJob retryJob = RetryJob.convert(job, "/tmp/f.tmp", project, true);
			Assert.Same(retryJob, node.Tag);
			Assert.Same(node, retryJob.treeNode);
			project.addFailedDownloadJobs(retryJob);
			// It counts as retryable only once it sits in the failed queue.
			Assert.True(retryJob.isRetryable());

			// Retry moves it from failed into pending and marks the project modified.
			RetryJob.retry(retryJob, null, project.pendingDownloadJobQueue, project);
			Assert.Equal(0, project.failedDownloadJobs.count());
			Assert.Same(retryJob, project.pendingDownloadJobQueue.peek());
			Assert.True(project.isModified);
		}
	}
}
