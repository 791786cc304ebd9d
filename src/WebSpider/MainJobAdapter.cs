#region Using Directives

using System;
using System.Collections;
using System.Windows.Forms;

#endregion Using Directives

namespace Velrinia.WebSpider
{
    /// <summary>
    /// Serveral functions which help maintain state of parsing
    /// and downloading jobs. It contains a list of main jobs for a given
    /// project. Each main job corresponds to one main job statistics and one parsed 
    /// link history table. 
    /// It communicates with ProjectContext and based on project settings.
    /// </summary>
    [Serializable()]
    public class MainJobAdapter
    {
        #region Protected Fields

        /// <summary>
        /// Index into the three parallel lists. It is -1 before the first main job starts and may
        /// go past the last index after removals or forwardMainJob.
        /// </summary>
        protected int currentJobIndex;

        /// <summary>
        /// Contains all the main jobs.
        /// </summary>
        protected ArrayList mainJobList;

        /// <summary>
        /// Contains coresponding main job statistics.
        /// </summary>
        protected ArrayList mainJobStatisticsList;

        /// <summary>
        /// Contains coresponding main job parsed link history.
        /// The key is the url string and the object is null.
        /// </summary>
        protected ArrayList mainJobParsedLinkHistoryList;

        #endregion Protected Fields

        #region Public Fields

        // Tag object
        public object tag = null;

        #endregion Public Fields

        #region Constructors

        public MainJobAdapter()
        {
            currentJobIndex = -1;
            mainJobList = new ArrayList();
            mainJobStatisticsList = new ArrayList();
            mainJobParsedLinkHistoryList = new ArrayList();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Enlist a new main job by specifying the job.
        /// Each main job will correspond to a main job statistic
        /// object and a giant parsed link history table. 
        /// </summary>
        /// <param name="mainJob"></param>
        public void add(JobType mainJob)
        {
            // The three lists are parallel: index i in each belongs to the same main job, so every
            // add and remove must touch all three at the same index.
            mainJobList.Add(mainJob);
            mainJobStatisticsList.Add(new MainJobStatistics());
            // Designed to big enough to avoid multiple rehashings.
            mainJobParsedLinkHistoryList.Add(new Hashtable(5000));
        }

        /// <summary>
        /// Remove a main job by specifying its url.
        /// Its main job statistic object and parsed link 
        /// history table are removed as well. 
        /// </summary>
        /// <param name="mainJobUrl"></param>
        public void remove(string mainJobUrl)
        {
            // A url is matched after trimming, so " a " and "a" are treated as the same main job.
            int index = indexOf(mainJobUrl);

            if (index != -1)
            {
                mainJobList.RemoveAt(index);
                mainJobStatisticsList.RemoveAt(index);
                mainJobParsedLinkHistoryList.RemoveAt(index);

                // The index moves back when a job at or before it is removed, so it still points
                // at the same job, or at -1 if the first job was current and removed.
                if (index <= currentJobIndex)
                    currentJobIndex--;
            }
        }

        protected int indexOf(string mainJobUrl)
        {
            // A null url throws here, and so does any listed main job whose url is null.
            mainJobUrl = mainJobUrl.Trim();

            for (int i = 0; i < mainJobList.Count; i++)
            {
                if (((JobType)mainJobList[i]).url.Trim().Equals(mainJobUrl))
                {
                    return i;
                }
            }

            return -1;
        }

        public int indexOf(JobType mainJob)
        {
            // This matches by reference equality through ArrayList.IndexOf, unlike the url
            // overload, which compares trimmed strings.
            return mainJobList.IndexOf(mainJob);
        }

        public void clear()
        {
            mainJobList.Clear();
            mainJobStatisticsList.Clear();
            mainJobParsedLinkHistoryList.Clear();

            currentJobIndex = -1;
        }

        public JobType getMainJob(string url)
        {
            int index = indexOf(url);

            if (index != -1)
                return (JobType)mainJobList[index];
            else
                return null;
        }

        public string[] getMainJobUrls()
        {
            // This returns null rather than an empty array when there are no main jobs.
            if (mainJobList.Count > 0)
            {
                string[] url = new string[mainJobList.Count];

                for (int i = 0; i < mainJobList.Count; i++)
                    url[i] = ((JobType)mainJobList[i]).url;

                return url;
            }

            return null;
        }

        /// <summary>
        /// Return the url array containing the main jobs which already completed.
        /// Return null if there is none.
        /// </summary>
        /// <returns></returns>
        public string[] getNonePendingMainJobUrls()
        {
            // With nothing started, null is returned rather than an empty array.
            if (currentJobIndex == -1)
                return null;

            // This covers every job up to and including the current one, capped at the list size.
            // Example: index 4 with 3 jobs gives 3 urls.
            string[] url = new string[Math.Min(currentJobIndex + 1, mainJobList.Count)];
            
            for (int i = 0; i < url.Length; i++)
                url[i] = ((JobType)mainJobList[i]).url;

            return url;
        }

        #endregion Public Methods

        #region Public Get, Set Methods

        public JobType getCurrentMainJob()
        {
            // This guards against the index being past the end after a removal or forwardMainJob.
            if (currentJobIndex == -1 || currentJobIndex >= mainJobList.Count)
                return null;
            else
                return (JobType)mainJobList[currentJobIndex];
        }

        public MainJobStatistics getCurrentMainJobStatistics()
        {
            if (currentJobIndex == -1 || currentJobIndex >= mainJobStatisticsList.Count)
                return null;
            else
                return (MainJobStatistics)mainJobStatisticsList[currentJobIndex];
        }

        public void reloadAllMainJobs()
        {
            // The lists stay in place; only the index, the counters and the histories are reset,
            // so each main job keeps its place.
            currentJobIndex = -1;

            foreach (MainJobStatistics statistics in mainJobStatisticsList)
                statistics.resetDefaults();

            foreach (Hashtable history in mainJobParsedLinkHistoryList)
                history.Clear();
        }

        public void reloadCurrentMainJob()
        {
            // Make sure there is at least one main job.
            if (currentJobIndex == -1)
                return;

            // Just in case the current main job has been deleted, 
            // must consider the current job must be the previous job.
            if (currentJobIndex >= mainJobList.Count)
                currentJobIndex = mainJobList.Count - 1;

            // With no main job left the index is -1 again, and there is nothing to reset.
            if (currentJobIndex == -1)
                return;

            getCurrentMainJobStatistics().resetDefaults();
            getCurrentParsedLinkHistory().Clear();
        }

        public JobType getParentMainJob(JobType childrenJob)
        {
            if (childrenJob == null || childrenJob.treeNode == null)
                return null;

            // This climbs to the tree root; the root node's Tag must be a registered main job.
            TreeNode node = childrenJob.treeNode;
            while (node.Parent != null)
                node = node.Parent;

            // A root that is not in mainJobList means the tree and the adapter disagree, and an
            // exception is thrown.
            if (node.Tag == null || indexOf((JobType)node.Tag) == -1)
                throw new Exception("MainJobAdapter, getParentMainJob: TreeNode is either null or invalid main job found.");

            return (JobType)node.Tag;
        }

        /// <summary>
        /// Return the next main job. Null if there is none.
        /// </summary>
        /// <returns></returns>
        public JobType getNextMainJob()
        {
            lock (this)
            {
                // The lock taken again inside hasPendingMainJob is re-entrant on the same thread,
                // so the check and the increment happen as one step.
                if (hasPendingMainJob())
                {
                    currentJobIndex++;
                    return (JobType)mainJobList[currentJobIndex];
                }

                return null;
            }
        }

        /// <summary>
        /// Forward by one main job.
        /// </summary>
        public void forwardMainJob()
        {
            lock (this)
            {
                // The index can reach mainJobList.Count, one past the last job; the getters treat
                // that as having no current job.
                if (currentJobIndex < mainJobList.Count)
                    currentJobIndex++;
            }
        }

        /// <summary>
        /// Backward by one main job.
        /// </summary>
        public void backwardMainJob()
        {
            lock (this)
            {
                if (currentJobIndex > -1)
                    currentJobIndex--;
            }
        }

        /// <summary>
        /// Return true if there is any pending main job.
        /// </summary>
        /// <returns></returns>
        public bool hasPendingMainJob()
        {
            lock (this)
            {
                // Example: 3 jobs and index 1 gives true; index 2 gives false.
                if (currentJobIndex < mainJobList.Count - 1)
                    return true;
                else
                    return false;
            }
        }

        public bool isExisted(string mainJobUrl)
        {
            if (indexOf(mainJobUrl) != -1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Return true if the given job is indeed a main job.
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        public bool isMainJob(JobType job)
        {
            if (!mainJobList.Contains(job))
                return false;

            return true;
        }

        /// <summary>
        /// Return false if the old job was not found. 
        /// Note that it will not check whether the old and 
        /// new jobs are the same url. Make sure this check
        /// is done in the caller if needed.
        /// </summary>
        /// <param name="oldJob"></param>
        /// <param name="newJob"></param>
        /// <returns></returns>
        public bool exchangeMainJob(JobType oldJob, JobType newJob)
        {
            if (oldJob == null || newJob == null || !isMainJob(oldJob))
                return false;

            int index = mainJobList.IndexOf(oldJob);
            
            // The job is replaced at the same position, so the statistics and history at that
            // index now belong to newJob.
            mainJobList.RemoveAt(index);
            mainJobList.Insert(index, newJob);

            return true;
        }

        /// <summary>
        /// Return the overall elapsed time.
        /// </summary>
        /// <returns></returns>
        public TimeSpan getStatisticsOverallElapsedTime()
        {
            // This is the sum over all main jobs, including ones not yet started, which stay at
            // zero after resetDefaults.
            TimeSpan overallElapsedTime = new TimeSpan(0, 0, 0);

            foreach (MainJobStatistics statistics in mainJobStatisticsList)
                overallElapsedTime += statistics.totalElapsedTime;

            return overallElapsedTime;
        }

        /// <summary>
        /// Return the overall bytes read.
        /// </summary>
        /// <returns></returns>
        public long getStatisticsOverallBytesRead()
        {
            long overallBytesRead = 0;

            foreach (MainJobStatistics statistics in mainJobStatisticsList)
                overallBytesRead += statistics.totalBytesRead;

            return overallBytesRead;
        }

        /// <summary>
        /// Return the overall parsed size in bytes.
        /// </summary>
        /// <returns></returns>
        public long getStatisticsOverallParsedSizeByte()
        {
            long overallBytesRead = 0;

            foreach (MainJobStatistics statistics in mainJobStatisticsList)
                overallBytesRead += statistics.totalCompletedParsingBytes;

            return overallBytesRead;
        }

        /// <summary>
        /// Return the overall downloaded size in bytes.
        /// </summary>
        /// <returns></returns>
        public long getStatisticsOverallDownloadedSizeByte()
        {
            long overallBytesRead = 0;

            foreach (MainJobStatistics statistics in mainJobStatisticsList)
                overallBytesRead += statistics.totalCompletedDownloadBytes;

            return overallBytesRead;
        }

        public Hashtable getCurrentParsedLinkHistory()
        {
            // This returns null when no job is current or the index is past the end; callers that
            // lock on the result must check for null.
            if (currentJobIndex != -1 && currentJobIndex < mainJobParsedLinkHistoryList.Count)
                return (Hashtable)mainJobParsedLinkHistoryList[currentJobIndex];
            else
                return null;
        }

        /// <summary>
        /// Determine if there is already a matched url in the parsed link history for current main job.
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool isParsedLinkExisted(string url)
        {
            // There is no index check here: an index of -1 or past the end makes the ArrayList
            // access throw.
            return ((Hashtable)mainJobParsedLinkHistoryList[currentJobIndex]).ContainsKey(url);
        }

        /// <summary>
        /// Determine if the url was parsed in any of main jobs.
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool isParsedLinkExistedGlobally(string url)
        {
            // This is a linear scan of every main job's table, so its cost grows with the number
            // of main jobs.
            foreach (Hashtable history in mainJobParsedLinkHistoryList)
            {
                if (history.ContainsKey(url))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Do NOT use this method if the target main job has not been found out.
        /// Check getCurrentMainJob method (must be called before initialising parsing/downloading engines) 
        /// to retrieve the current main job.
        /// </summary>
        /// <param name="url"></param>
        public void addParsedLink(string url)
        {
            ((Hashtable)mainJobParsedLinkHistoryList[currentJobIndex]).Add(url, null);
        }

        /// <summary>
        /// It does not check whether the target main job indeed exists.
        /// It will throw an exception if does not.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="mainJob"></param>
        public void addParsedLink(string url, JobType mainJob)
        {
            ((Hashtable)mainJobParsedLinkHistoryList[indexOf(mainJob)]).Add(url, null);
        }

        /// <summary>
        /// Do NOT use this method if the target main job has not been found out.
        /// Check getCurrentMainJob method (must be called before initialising parsing/downloading engines) 
        /// to retrieve the current main job.
        /// </summary>
        /// <param name="url"></param>
        public void removeParsedLink(string url)
        {
            ((Hashtable)mainJobParsedLinkHistoryList[currentJobIndex]).Remove(url);
        }

        /// <summary>
        /// It does not check whether the target main job indeed exists.
        /// It will throw an exception if does not.
        /// </summary>
        /// <param name="url"></param>
        public void removeParsedLink(string url, JobType mainJob)
        {
            ((Hashtable)mainJobParsedLinkHistoryList[indexOf(mainJob)]).Remove(url);
        }

        /// <summary>
        /// It does not check whether the target main job indeed exists.
        /// It will throw an exception if does not.
        /// </summary>
        /// <param name="url"></param>
        public void clearParsedLinkHistory(JobType mainJob)
        {
            ((Hashtable)mainJobParsedLinkHistoryList[indexOf(mainJob)]).Clear();
        }

        #endregion Public Get, Set Methods
    }
}
