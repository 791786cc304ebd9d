/*
 * Declares the contracts between the spider engine and its host application. The host is an
 * ISynchronizeInvoke, so engine threads can marshal calls onto the host's thread. The host exposes
 * the project, the two controllers, proxy settings and the delegates that change jobs.
 * ILinkConstrain groups keyword lists for descriptions, URLs and file names, each split into
 * inclusion and exclusion with its own enabled flag.
 */
using System.Collections;
using System.ComponentModel;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// The application hosting the spider: its project, controllers, settings and link tree. The
	/// engine threads reach the tree through the host's Invoke.
	/// </summary>
	public interface IWebSpider : ISynchronizeInvoke
	{
		ProjectContext getProjectContext();
		ParsingController getParsingController();
		DownloadController getDownloadController();
		IWebSpiderContext getWebSpiderContext();
		void browse(JobType job);
		void update(JobType job, bool updateChildren);
		/// <summary>
		/// These getters hand out delegates the engine can pass to the host's Invoke, instead of
		/// changing the link tree from its own threads.
		/// </summary>
		JobManipulationDelegates.AddChildrenJobDelegate getDelegateAddChildrenJob();
		JobManipulationDelegates.AddMainJobDelegate getDelegateAddMainJob();
		JobManipulationDelegates.DeleteJobDelegate getDelegateDeleteJob();
		JobManipulationDelegates.EditJobDelegate getDelegateEditJob();
	}

	public interface IWebSpiderContext
	{
		IProxyServerContext getProxyServerContext();
	}

	public interface IProxyServerContext
	{
		bool isEnabled();
		string getAddress();
		int getPort();
		Authentication getAuthentication();
	}

	/// <summary>
	/// Marks the preference classes.
	/// </summary>
	public interface IPreference
	{
	}

	public interface ILinkConstrain
	{
		bool IsDescriptionInclusionEnabled();
		bool IsDescriptionExclusionEnabled();
		bool IsUrlInclusionEnabled();
		bool IsUrlExclusionEnabled();
		bool IsFileNameInclusionEnabled();
		bool IsFileNameExclusionEnabled();
		string[] getDescriptionInclusionConstrain();
		string[] getDescriptionExclusionConstrain();
		string[] getUrlInclusionConstrain();
		string[] getUrlExclusionConstrain();
		string[] getFileNameInclusionConstrain();
		string[] getFileNameExclusionConstrain();
		void setDescriptionInclusionConstrain(string[] keywords);
		void setDescriptionExclusionConstrain(string[] keywords);
		void setUrlInclusionConstrain(string[] keywords);
		void setUrlExclusionConstrain(string[] keywords);
		void setFileNameInclusionConstrain(string[] keywords);
		void setFileNameExclusionConstrain(string[] keywords);
	}

	/// <summary>
	/// One filter call separates a set of links into the two lists returned below.
	/// </summary>
	public interface ILinkFilter
	{
		void filter();
		ArrayList getFilteredLinks();
		ArrayList getUnfilteredLinks();
	}
}
