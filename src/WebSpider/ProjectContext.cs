#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections;

#endregion Using Directives

namespace Velrinia.WebSpider
{
    /// <summary>
    /// Cotains all the settings and jobs for a given project.
    /// Savable.
    /// </summary>
    [Serializable()]
    public class ProjectContext
    {
        #region Constants

        /// <summary>
        /// Represents running state.
        /// </summary>
        public const short RUNNING = 0;
        /// <summary>
        /// Represents suspended state.
        /// </summary>
        public const short SUSPENDED = 1;
        /// <summary>
        /// Represents resumed state.
        /// </summary>
        public const short RESUMED = 2;
        /// <summary>
        /// Represents stopped state.
        /// </summary>
        public const short STOPPED = 3;
        /// <summary>
        /// Represents restarted state.
        /// </summary>
        public const short RESTARTED = 4;
        /// <summary>
        /// Represents restarted all state.
        /// </summary>
        public const short RESTARTED_ALL = 5;

        /// <summary>
        /// Represents completed state.
        /// </summary>
        public const short COMPLETED = 6;

        /// <summary>
        /// Represents unstarted state.
        /// </summary>
        public const short UNSTARTED = -1;

        #endregion Constants

        #region Public Fields

        /// <summary>
        /// Queue of completed parsing jobs.
        /// </summary>
        public JobQueue completedParsingJobs;
        /// <summary>
        /// Queue of completed downloading jobs.
        /// </summary>
        public JobQueue completedDownloadJobs;

        /// <summary>
        /// Queue of failed parsing jobs.
        /// </summary>
        public JobQueue failedParsingJobs;
        /// <summary>
        /// Queue of failed downloading jobs.
        /// </summary>
        public JobQueue failedDownloadJobs;

        /// <summary>
        /// Queue of suspended parsing jobs.
        /// </summary>
        public JobQueue suspendedParsingJobs;
        /// <summary>
        /// Queue of suspended downloading jobs.
        /// </summary>
        public JobQueue suspendedDownloadJobs;

        /// <summary>
        /// Parsing constrains for web crawling.
        /// </summary>
        public ParsingConstrains parsingConstrains;
        /// <summary>
        /// Downloading constrains for web crawling.
        /// </summary>
        public DownloadConstrains downloadConstrains;

        /// <summary>
        /// Queue of parsing jobs. They will be processed with first in first out order.
        /// </summary>
        public JobQueue pendingParsingJobQueue;
        /// <summary>
        /// Queue of download jobs. They will be processed with first in first out order.
        /// </summary>
        public JobQueue pendingDownloadJobQueue;

        /// <summary>
        /// The preferences of this project.
        /// </summary>
        public Preferences preferences;

        /// <summary>
        /// Parsing engine status.
        /// </summary>
        public bool parsingStatus;
        /// <summary>
        /// Downloading engine status.
        /// </summary>
        public bool downloadStatus;

        /// <summary>
        /// Indicator to signal if the project context has been altered.
        /// </summary>
        public bool isModified;

        /// <summary>
        /// The main job adapter which controls main jobs and corresponding informations.
        /// </summary>
        public MainJobAdapter mainJobAdapter;

        /// <summary>
        /// The current state.
        /// </summary>
        public short currentState;

        /// <summary>
        /// Hold the tree structure in properties save format.
        /// See DownloadFormAction.prepareLinkStructureTreeForSave method for more details.
        /// </summary>
        public ArrayList linkStructureTreeSave;

        /// <summary>
        /// The web authentication the project has.
        /// </summary>
        public Authentication webAuthentication;

        /// <summary>
        /// Location to the project context file.
        /// </summary>
        public string saveFilePath;

        /// <summary>
        /// The tag object.
        /// </summary>
        public object tag;

        #endregion Public Fields

        #region Constructor

        public ProjectContext()
        {
            // Every field is built here so a new context starts with empty queues of the right job
            // type and status, no main job selected, and currentState UNSTARTED.
            resetDefaults();
        }

        #endregion Constructor

        #region Destructor

        /// <summary>
        /// The finalizer only drops references the object is already releasing; it does not clear
        /// the queues or the link history, and it adds finalization work to each instance.
        /// </summary>
        ~ProjectContext()
        {
            completedParsingJobs = null;
            completedDownloadJobs = null;
            failedParsingJobs = null;
            failedDownloadJobs = null;
            suspendedParsingJobs = null;
            suspendedDownloadJobs = null;
            parsingConstrains = null;
            downloadConstrains = null;
            pendingParsingJobQueue = null;
            pendingDownloadJobQueue = null;
            preferences = null;
            mainJobAdapter = null;
            linkStructureTreeSave = null;
            webAuthentication = null;
            saveFilePath = null;
            tag = null;
        }

        #endregion Destructor 

        #region Public Methods

        /// <summary>
        /// Reset all the properties to their defaults.
        /// </summary>
        public void resetDefaults()
        {
            // Each queue is tagged with a job type and a status, so a queue's role is fixed when
            // it is created, not when jobs are added.
            completedParsingJobs = new JobQueue(JobQueue.JOB_TYPE_PARSING, JobQueue.JOB_STATUS_COMPLETED);
            completedDownloadJobs = new JobQueue(JobQueue.JOB_TYPE_DOWNLOAD, JobQueue.JOB_STATUS_COMPLETED);
            failedParsingJobs = new JobQueue(JobQueue.JOB_TYPE_PARSING, JobQueue.JOB_STATUS_FAILED);
            failedDownloadJobs = new JobQueue(JobQueue.JOB_TYPE_DOWNLOAD, JobQueue.JOB_STATUS_FAILED);
            suspendedParsingJobs = new JobQueue(JobQueue.JOB_TYPE_PARSING, JobQueue.JOB_STATUS_SUSPENDED);
            suspendedDownloadJobs = new JobQueue(JobQueue.JOB_TYPE_DOWNLOAD, JobQueue.JOB_STATUS_SUSPENDED);
            parsingConstrains = new ParsingConstrains();
            downloadConstrains = new DownloadConstrains();
            pendingParsingJobQueue = new JobQueue(JobQueue.JOB_TYPE_PARSING, JobQueue.JOB_STATUS_PENDING);
            pendingDownloadJobQueue = new JobQueue(JobQueue.JOB_TYPE_DOWNLOAD, JobQueue.JOB_STATUS_PENDING);
            preferences = new Preferences();

            parsingStatus = false;
            downloadStatus = false;
            isModified = false;
            mainJobAdapter = new MainJobAdapter();
            // UNSTARTED is -1, outside the 0 to 6 range of the other states, so isRunning reports
            // false until a state is set.
            currentState = UNSTARTED;
            linkStructureTreeSave = new ArrayList();
            // Authentication, save path and tag reset to null rather than to empty objects;
            // callers must check them for null before use.
            webAuthentication = null;
            saveFilePath = null;
            tag = null;
        }

        /// <summary>
        /// Load restarting states by reseting properties necessary for restarting proccess.
        /// </summary>
        public void loadRestartStates()
        {
            // Clear suspensed jobs so they can be reloaded and restarted for current main job.
            suspendedParsingJobs.clear();
            suspendedDownloadJobs.clear();
            // Both engine flags go back to false so a restarted run is not seen as already
            // finished.
            parsingStatus = false;
            downloadStatus = false;

            // Only the current main job's statistics and link history are reset; other main jobs
            // keep their figures and history.
            mainJobAdapter.reloadCurrentMainJob();

            // The state is set last, after the resets, because isRunning treats RESTARTED as
            // running.
            currentState = RESTARTED;
        }

        /// <summary>
        /// Load restart all states by reseting all the reseting properties necessary for restarting proccess for all main jobs.
        /// </summary>
        public void loadRestartAllStates()
        {
            // Clear all settings.
            completedParsingJobs.clear();
            // Every queue is emptied, not just the suspended ones, because a full restart
            // processes every main job again from the start.
            completedDownloadJobs.clear();
            failedParsingJobs.clear();
            failedDownloadJobs.clear();
            suspendedParsingJobs.clear();
            suspendedDownloadJobs.clear();
            pendingParsingJobQueue.clear();
            pendingDownloadJobQueue.clear();

            // This sets the current main job index back to -1, so the next getNextMainJob call
            // returns the first main job.
            mainJobAdapter.reloadAllMainJobs();

            parsingStatus = false;
            downloadStatus = false;

            currentState = RESTARTED_ALL;
        }

        /// <summary>
        /// Use this method if there is any parsed link history which needs removal. 
        /// When a user attempts to remove a job(s) from the main job tree, this method needs to be called to clear 
        /// all the parsed link history records corresponding to the given job and its children.
        /// All the entries in parsed link history table are absolute link urls.
        /// </summary>
        /// <param name="job">Job which requires the parsed link history update</param>
        public void removeParsedLinkHistorySafe(JobType job)
        {
            // A job with no tree node has no children to walk, and only its own url is removed.
            if (job == null)
                return;

            // This returns null when no main job is current, and lock on null throws; callers must
            // make sure a main job is selected.
            Hashtable history = mainJobAdapter.getCurrentParsedLinkHistory();
            lock (history)
            {
                // The lock is on the history table itself, so other code that changes this table
                // must lock the same object to avoid clashing with this walk.
                removeParsedLinkHistory(job, history);
            }
        }

        /// <summary>
        /// Must be called within lock.
        /// </summary>
        /// <param name="job"></param>
        protected void removeParsedLinkHistory(JobType job, Hashtable history)
        {
            // Hashtable.Remove does nothing when the key is missing, so urls that were never
            // recorded are skipped without error.
            history.Remove(job.url);

            if (job.treeNode != null)
            {
                // Recursion goes depth first through the whole subtree; each child's Tag must be a
                // JobType or the cast throws.
                foreach (TreeNode childNode in job.treeNode.Nodes)
                {
                    // A child node with a null Tag reaches job.url as null and throws, because the
                    // recursive call skips the null check in removeParsedLinkHistorySafe.
                    removeParsedLinkHistory((JobType)childNode.Tag, history);
                }
            }
        }

        #endregion Public Methods

        #region Public Get and Set Methods

        /// <summary>
        /// Return true if the current state indicates it is on-going.
        /// </summary>
        /// <returns></returns>
        public bool isRunning()
        {
            // SUSPENDED, STOPPED, COMPLETED and UNSTARTED all count as not running.
            if (currentState == RUNNING || currentState == RESUMED || currentState == RESTARTED || currentState == RESTARTED_ALL)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Return the current main job.
        /// </summary>
        /// <returns></returns>
        public JobType getCurrentMainJob()
        {
            return mainJobAdapter.getCurrentMainJob();
        }

        /// <summary>
        /// Return the next main job.
        /// </summary>
        /// <returns></returns>
        public JobType getNextMainJob()
        {
            return mainJobAdapter.getNextMainJob();
        }

        /// <summary>
        /// Return true if there is a pending main job.
        /// </summary>
        /// <returns></returns>
        public bool hasPendingMainJobs()
        {
            return mainJobAdapter.hasPendingMainJob();
        }

        /// <summary>
        /// Return the current main job statistics.
        /// </summary>
        /// <returns></returns>
        public MainJobStatistics getCurrentMainJobStatistics()
        {
            return mainJobAdapter.getCurrentMainJobStatistics();
        }

        /// <summary>
        /// Return the overall elapsed time.
        /// </summary>
        /// <returns></returns>
        public TimeSpan getStatisticsOverallElapsedTime()
        {
            return mainJobAdapter.getStatisticsOverallElapsedTime();
        }

        /// <summary>
        /// Return the overall bytes read.
        /// </summary>
        /// <returns></returns>
        public long getStatisticsOverallBytesRead()
        {
            return mainJobAdapter.getStatisticsOverallBytesRead();
        }

        /// <summary>
        /// Return the overall parsed size in bytes.
        /// </summary>
        /// <returns></returns>
        public long getStatisticsOverallParsedSizeByte()
        {
            return mainJobAdapter.getStatisticsOverallParsedSizeByte();
        }

        /// <summary>
        /// Return the overall downloaded size in bytes.
        /// </summary>
        /// <returns></returns>
        public long getStatisticsOverallDownloadedSizeByte()
        {
            return mainJobAdapter.getStatisticsOverallDownloadedSizeByte();
        }

        /// <summary>
        /// Add a completed parsing job.
        /// </summary>
        /// <param name="job"></param>
        public void addCompletedParsingJobs(JobType job)
        {
            completedParsingJobs.enqueue(job);
        }

        /// <summary>
        /// Add a completed downloading job.
        /// </summary>
        /// <param name="job"></param>
        public void addCompletedDownloadJobs(JobType job)
        {
            completedDownloadJobs.enqueue(job);
        }

        /// <summary>
        /// Add a failed parsing job.
        /// </summary>
        /// <param name="job"></param>
        public void addFailedParsingJobs(JobType job)
        {
            failedParsingJobs.enqueue(job);
        }

        /// <summary>
        /// Add a failed downloading job.
        /// </summary>
        /// <param name="job"></param>
        public void addFailedDownloadJobs(JobType job)
        {
            failedDownloadJobs.enqueue(job);
        }

        /// <summary>
        /// Return pending parsing job queue.
        /// </summary>
        /// <returns></returns>
        public JobQueue getPendingParsingJobQueue()
        {
            return pendingParsingJobQueue;
        }

        /// <summary>
        /// Return pending downloading job queue.
        /// </summary>
        /// <returns></returns>
        public JobQueue getPendingDownloadJobQueue()
        {
            return pendingDownloadJobQueue;
        }

        /// <summary>
        /// Return preferneces.
        /// </summary>
        /// <returns></returns>
        public Preferences getPreferences()
        {
            return preferences;
        }

        /// <summary>
        /// Return parsing engine status.
        /// </summary>
        /// <returns></returns>
        public bool getParsingStatus()
        {
            return parsingStatus;
        }

        /// <summary>
        /// Return downloading engine status.
        /// </summary>
        /// <returns></returns>
        public bool getDownloadStatus()
        {
            return downloadStatus;
        }

        /// <summary>
        /// Set parsing status.
        /// </summary>
        /// <param name="isDone"></param>
        public void setParsingStatus(bool isDone)
        {
            // The lock is on this context. getParsingStatus reads the flag without locking.
            lock (this)
            {
                parsingStatus = isDone;
            }
        }

        /// <summary>
        /// Set downloading status.
        /// </summary>
        /// <param name="isDone"></param>
        public void setDownloadStatus(bool isDone)
        {
            lock (this)
            {
                downloadStatus = isDone;
            }
        }

        /// <summary>
        /// Return downloading constrains.
        /// </summary>
        /// <returns></returns>
        public DownloadConstrains getDownloadConstrains()
        {
            return downloadConstrains;
        }

        /// <summary>
        /// Return parsing constrains.
        /// </summary>
        /// <returns></returns>
        public ParsingConstrains getParsingConstrains()
        {
            return parsingConstrains;
        }

        #endregion Public Get and Set Methods
    }
}
