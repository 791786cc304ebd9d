using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using MainForm = Velrinia.Application.InternetSpiderDownload.InternetSpiderDownload;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InternetSpiderDownload.Tests
{
	/// <summary>
	/// Builds the main window as Main does, in a fresh working directory (the program keeps its
	/// configuration.bin there under Mono), stopping short of the trial check.
	/// </summary>
	public static class TestSupport
	{
		public static MainForm CreateMainForm()
		{
			string dir = Path.Combine(Path.GetTempPath(), "isd-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			Environment.CurrentDirectory = dir;
			MainForm app = new MainForm();
			AboutForm.close();
			app.Show();
			Application.DoEvents();
			return app;
		}

		/// <summary>
		/// Crawls from the starting addresses to the end (depth 2, zip files downloaded) and marks the
		/// project completed, as the statistics timer does.
		/// </summary>
		public static ProjectContext Crawl(MainForm app, params string[] addresses)
		{
			ProjectContext project = RunCrawl(app, addresses);
			project.currentState = ProjectContext.COMPLETED;
			app.updateContexts(project, app.getParsingController(), app.getDownloadController());
			return project;
		}

		/// <summary>
		/// Crawls from the starting addresses until every job is done, leaving the project running.
		/// </summary>
		public static ProjectContext RunCrawl(MainForm app, params string[] addresses)
		{
			ProjectContext project = new ProjectContext();
			foreach (string address in addresses)
				project.mainJobAdapter.add(new Job(0, address, null, null));
			project.parsingConstrains.depth = 2;
			project.downloadConstrains.addFileTypeSizeConstrain("Archive", new[] { "zip" }, new SizeRange());
			project.preferences.savePreference.saveDirectory = Path.Combine(Environment.CurrentDirectory, "Downloads");
			project.currentState = ProjectContext.RUNNING;
			app.updateContexts(project, null, null);
			app.getStatisticsPanel().stopUpdates();
			Assert.True(WaitFor(() => project.parsingStatus && project.downloadStatus, 60));
			return project;
		}

		/// <summary>
		/// A form's private control, as its own handlers see it.
		/// </summary>
		public static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Runs a form's private event handler, as a click on its control does.
		/// </summary>
		public static void Invoke(object form, string handler)
		{
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Pumps the window's messages until the condition holds or the time is up.
		/// </summary>
		public static bool WaitFor(Func<bool> condition, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}
	}

	/// <summary>
	/// A small site served on 127.0.0.1: path -> (content type, body); any other path is a 404.
	/// </summary>
	public class LocalSite : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly System.Collections.Generic.Dictionary<string, string[]> pages;
		public readonly string Root;

		public LocalSite(System.Collections.Generic.Dictionary<string, string[]> pages)
		{
			this.pages = pages;
			int port = 0;
			for (int attempt = 0; ; attempt++)
			{
				port = new Random().Next(20000, 60000);
				listener.Prefixes.Clear();
				listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
				try { listener.Start(); break; }
				catch (HttpListenerException) { if (attempt > 20) throw; }
			}
			Root = "http://127.0.0.1:" + port + "/";
			new Thread(Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(state => Respond(context));
			}
		}

		/// <summary>
		/// Milliseconds between the two halves of a body, so that files are still arriving.
		/// </summary>
		public int ChunkDelay;

		/// <summary>
		/// Paths answered with 503, as by a site that is down, and how many times each path was asked for.
		/// </summary>
		public string[] Unavailable = new string[0];
		public readonly System.Collections.Concurrent.ConcurrentDictionary<string, int> Requests
			= new System.Collections.Concurrent.ConcurrentDictionary<string, int>();

		/// <summary>
		/// Answers a request, honouring "Range: bytes=n-" as a resumed download sends it.
		/// </summary>
		private void Respond(HttpListenerContext context)
		{
			try
			{
				string[] page;
				string path = context.Request.Url.AbsolutePath;
				Requests.AddOrUpdate(path, 1, (key, count) => count + 1);
				if (Array.IndexOf(Unavailable, path) != -1)
				{
					context.Response.StatusCode = 503;
				}
				else if (pages.TryGetValue(path, out page))
				{
					byte[] body = Encoding.UTF8.GetBytes(page[1]);
					string range = context.Request.Headers["Range"];
					int from = range == null ? 0 : int.Parse(range.Substring("bytes=".Length).TrimEnd('-'));
					if (from >= body.Length && from > 0)
					{
						context.Response.StatusCode = 416;
						context.Response.Close();
						return;
					}
					if (range != null)
					{
						context.Response.StatusCode = 206;
						context.Response.AddHeader("Content-Range", "bytes " + from + "-" + (body.Length - 1) + "/" + body.Length);
					}
					int half = (body.Length - from) / 2;
					context.Response.ContentType = page[0];
					context.Response.ContentLength64 = body.Length - from;
					context.Response.OutputStream.Write(body, from, half);
					context.Response.OutputStream.Flush();
					Thread.Sleep(ChunkDelay);
					context.Response.OutputStream.Write(body, from + half, body.Length - from - half);
				}
				else
				{
					context.Response.StatusCode = 404;
				}
				context.Response.Close();
			}
			catch (Exception)
			{
				// The client went away, as a paused download does.
			}
		}

		/// <summary>
		/// The folder under saveDir that the save method preserving the site's structure mirrors this site into.
		/// </summary>
		public string MirrorFolder(string saveDir)
		{
			return Path.Combine(saveDir, new Uri(Root).Host + "_" + new Uri(Root).Port);
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
