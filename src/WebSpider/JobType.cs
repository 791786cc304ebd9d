using System;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// The base of every parsing and download job: a link with its depth, its size and its place
	/// in a JobQueue and in the link structure tree.
	/// </summary>
	[Serializable]
	public abstract class JobType
	{
		public string url;
		public string description;
		public short level;
		/// <summary>
		/// Size in bytes, -1 while unknown.
		/// </summary>
		public int size = -1;

		/// <summary>
		/// The tree is rebuilt from ProjectContext.linkStructureTreeSave when a project is opened.
		/// </summary>
		[NonSerialized]
		public TreeNode treeNode;

		public JobQueue queue;
		public JobType next;
		public JobType previous;

		protected JobType(short level, string url, string description, TreeNode treeNode)
		{
			this.level = level;
			this.url = url;
			this.description = description;
			this.treeNode = treeNode;
		}

		/// <summary>
		/// Drops the job's links to its queue, its neighbours and its tree node; the url stays.
		/// </summary>
		public void free()
		{
			queue = null;
			next = null;
			previous = null;
			treeNode = null;
		}

		/// <summary>
		/// A completed or failed job can be put back into its pending queue.
		/// </summary>
		public bool isRetryable()
		{
			return queue != null
				&& (queue.jobStatus == JobQueue.JOB_STATUS_COMPLETED || queue.jobStatus == JobQueue.JOB_STATUS_FAILED);
		}
	}

	[Serializable]
	public class Job : JobType
	{
		public Job(short level, string url, string description, TreeNode treeNode)
			: base(level, url, description, treeNode)
		{
		}
	}

	/// <summary>
	/// A job that keeps the temporary file of a partial download, so the next attempt resumes it.
	/// </summary>
	[Serializable]
	public class RetryJob : Job
	{
		public string savePath;

		public RetryJob(short level, string url, string description, TreeNode treeNode, string savePath)
			: base(level, url, description, treeNode)
		{
			this.savePath = savePath;
		}

		/// <summary>
		/// Copies the job into a RetryJob holding savePath. With keepTreeNode the copy takes over the
		/// job's tree node, whose Tag then points at the copy; a main job is replaced in the main job
		/// list as well.
		/// </summary>
		public static RetryJob convert(JobType job, string savePath, ProjectContext projectContext, bool keepTreeNode)
		{
			RetryJob retryJob = new RetryJob(job.level, job.url, job.description, null, savePath);
			retryJob.size = job.size;
			if (keepTreeNode && job.treeNode != null)
			{
				retryJob.treeNode = job.treeNode;
				retryJob.treeNode.Tag = retryJob;
			}
			if (projectContext != null)
			{
				projectContext.mainJobAdapter.exchangeMainJob(job, retryJob);
			}
			return retryJob;
		}

		/// <summary>
		/// Moves a completed or failed job back into the given pending queue. With a savePath the
		/// job goes back as a RetryJob that resumes that file.
		/// </summary>
		public static void retry(JobType job, string savePath, JobQueue targetQueue, ProjectContext projectContext)
		{
			if (job == null || targetQueue == null || !job.isRetryable())
				return;
			if (savePath != null)
			{
				JobQueue queue = job.queue;
				queue.isolate(job);
				job = convert(job, savePath, projectContext, true);
			}
			targetQueue.enqueue(job);
			projectContext.isModified = true;
		}
	}
}
