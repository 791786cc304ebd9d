using System.Collections;

namespace Velrinia.WebSpider.JobManipulationDelegates
{
	/// <summary>
	/// Adds the links found on parentJob's page to the link structure tree and to jobQueue.
	/// </summary>
	public delegate void AddChildrenJobDelegate(short level, ArrayList linkInfoList, JobQueue jobQueue, JobType parentJob);

	public delegate void AddMainJobDelegate(JobType mainJob);

	public delegate void DeleteJobDelegate(JobType job);

	public delegate void EditJobDelegate(JobType job);
}
