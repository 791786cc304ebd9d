/*
 * Manages a pool of download workers, each running Downloader.run on its own background thread,
 * and applies commands to them. exec handles each command under a lock on the controller, so
 * commands never interleave with one another. The worker list stays null until the first run,
 * which builds one worker per configured connection; stop empties it, so the next run builds it
 * afresh. Suspending a worker aborts it, waits for its thread, and puts its unfinished job in the
 * project's suspended queue. Workers take from that queue before the pending one when they start
 * again.
 */
using System;
using System.Collections;
using System.Threading;

namespace Velrinia.WebSpider
{
    public class DownloadController
    {
        /// <summary>
        /// Commands accepted by exec. RESTART_ALL does the same as RESTART.
        /// </summary>
        public enum COMMAND
        {
            RUN = 0, SUSPEND, RESUME, STOP, RESTART, RESTART_ALL,
            UPDATE, CREATE_DOWNLOADER, DESTROY_DOWNLOADER
        }
        /// <summary>
        /// How long a suspend waits for a stopped worker's thread to end.
        /// </summary>
        public const int THREAD_JOIN_TIMEOUT_MS = 5000;
        /// <summary>
        /// Null until the first run. Only the last worker is ever removed, so the worker at index i
        /// always has id i + 1.
        /// </summary>
        private ArrayList downloaderList;
        private IWebSpider mainApp;
                  
        public DownloadController(IWebSpider mainApp)
        {
            this.mainApp = mainApp;
        }

        /// <summary>
        /// A value with no case does nothing.
        /// </summary>
        public void exec(COMMAND com)
        {
            lock(this)
            {
                switch(com)
                {
                    case COMMAND.RUN:
                        run();
                        break;
                    case COMMAND.SUSPEND:
                        suspend();
                        break;
                    case COMMAND.RESUME:
                        resume();
                        break;
                    case COMMAND.STOP:
                        stop();
                        break;
                    case COMMAND.RESTART:
                        restart();
                        break;
                    case COMMAND.RESTART_ALL:
                        restartAll();
                        break;
                    case COMMAND.UPDATE:
                        updateRuntimeContexts();
                        break;
                    case COMMAND.CREATE_DOWNLOADER:
                        createDownloader();
                        break;
                    case COMMAND.DESTROY_DOWNLOADER:
                        destroyDownloader();
                        break;
                }
            }
        }

        /// <summary>
        /// Pushes changed preferences to every worker, each under that worker's own lock.
        /// </summary>
        protected void updateRuntimeContexts()
        {
            if(downloaderList != null)
            {
                foreach(Downloader d in downloaderList)
                {
                    d.updateRuntimeContextsSafe();
                }
            }
        }

        /// <summary>
        /// An existing list is suspended and emptied first, so no old thread keeps running. Then
        /// one worker per connectionNumber is added, with unstarted threads. A connectionNumber of
        /// 0 or less leaves the list empty.
        /// </summary>
        protected void initDownloaderThreadList()
        {
            int connectionNumber;
            if(downloaderList != null)
            {
                suspend();
                downloaderList.Clear();
            }
            else
            {
                downloaderList = new ArrayList();
            }
            connectionNumber = mainApp.getProjectContext().preferences.downloadPreference.connectionNumber;
            
            for(int i = 0; i < connectionNumber; i++)
            {
                createDownloaderWithThread();
            }
        }

        protected Downloader createDownloaderWithThread()
        {
            Downloader d;
            int id;
            ThreadPriority priority;

            priority = mainApp.getProjectContext().preferences.downloadPreference.threadPriority;
            // The id is Count + 1, so three workers get ids 1, 2 and 3, and a worker created after
            // a removal reuses the freed id.
            id = downloaderList.Count;
            d = new Downloader(id + 1, this, mainApp);
            downloaderList.Add(d);                                 
            createDownloaderThread(d);
            return d;
        }
        
        /// <summary>
        /// A live thread is suspended first, which requeues its job, so two threads never run the
        /// same worker. The replacement is a background thread, so it does not keep the process
        /// alive, and it is left unstarted for the caller to start.
        /// </summary>
        protected void createDownloaderThread(Downloader downloader)
        {
            Thread thread;
            if(downloader == null)
            {
                return;
            }
            if(downloader.thread != null && downloader.thread.IsAlive)
            {
                suspendDownloader(downloader);
            }
            thread = new Thread(new ThreadStart(downloader.run));
            thread.IsBackground = true;
            thread.Name = "Downloader Thread [" + downloader.id + "]";
            thread.Priority = mainApp.getProjectContext().preferences.downloadPreference.threadPriority;
            downloader.thread = thread;
        }

        /// <summary>
        /// The new worker's thread is only started when the project is running; otherwise it waits
        /// unstarted for a later run or resume. Before the first run there is no list: run builds it
        /// from the connection number.
        /// </summary>
        protected void createDownloader()
        {
            if(downloaderList == null)
            {
                return;
            }
            Downloader d = createDownloaderWithThread();
            if(mainApp.getProjectContext().isRunning())
            {
                d.thread.Start();
            }
        }

        /// <summary>
        /// Workers call this from their own threads, outside exec's lock. downloadStatus becomes
        /// true when every worker reports completed, and also when the list is null or empty; the
        /// first unfinished worker sets it false.
        /// </summary>
        public void checkProjectCompletion()
        {
            if(downloaderList != null)
            {
                for(int i = 0; i < downloaderList.Count; i++)
                {
                    if(!((Downloader)downloaderList[i]).isCompleted())
                    {
                        mainApp.getProjectContext().downloadStatus = false;
                        return;
                    }
                }
            }
            mainApp.getProjectContext().downloadStatus = true;
        }

        /// <summary>
        /// True when every worker's main job flag is set, and also when there is no list or it is
        /// empty.
        /// </summary>
        public bool getMainJobDownloadStatus()
        {
            if(downloaderList != null)
            {
                for(int i = 0; i < downloaderList.Count; i++)
                {
                    if(!((Downloader)downloaderList[i]).getMainJobDownloadStatus())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public void setMainJobDownloadStatus(bool isMainJobDone)
        {
            if(downloaderList != null)
            {
                for(int i = 0; i < downloaderList.Count; i++)
                {
                    ((Downloader)downloaderList[i]).setMainJobDownloadStatus(isMainJobDone);
                }
            }
        }

        /// <summary>
        /// Removes the most recently added worker. Before the first run there is no list, and
        /// nothing to remove; otherwise the list must hold at least one worker, or indexing at
        /// Count - 1 throws.
        /// </summary>
        protected void destroyDownloader()
        {
            if(downloaderList == null)
            {
                return;
            }
            int last = downloaderList.Count - 1;
            Downloader d = (Downloader)downloaderList[last];
            suspendDownloader(d);
            downloaderList.Remove(d);
        }

        /// <summary>
        /// Teardown order matters: abort first so the read loop stops, wait for the thread to end,
        /// then requeue the unfinished job as a suspended retry so it resumes later. Each step
        /// swallows its own failure so the later steps still run.
        /// </summary>
        protected void suspendDownloader(Downloader d)
        {
            if(d == null || d.thread == null)
            {
                return;
            }
            try
            {
                // abort sets the worker's isDone and abortRequested flags and closes its streams,
                // which ends both its read loop and its run loop.
                d.abort();
            }
            catch(Exception)
            {
            }
            try
            {
                // The worker stops on the flags abort sets; a sleeping worker wakes within 250 ms.
                d.thread.Join(THREAD_JOIN_TIMEOUT_MS);
            }
            catch(Exception)
            {
            }
            try
            {
                if(d.currentJob != null)
                {
                    // The worker's temp file path goes into the retry job together with the job,
                    // so a later run can continue that partial file.
                    JobType job = RetryJob.convert(d.currentJob, d.downloadFilePath, mainApp.getProjectContext(), true);
                    mainApp.getProjectContext().suspendedDownloadJobs.enqueue(job);                
                }
            }
            catch(Exception)
            {
            }
            // A null thread makes a second suspend return at once; resume or
            // createDownloaderThread gives the worker a new thread.
            d.thread = null;
        }

        protected void restart()
        {
            // stop empties the list, so run rebuilds it from the current connectionNumber, picking
            // up a changed count.
            this.stop();
		    this.run();
        }

        protected void restartAll()
        {
            this.restart();
        }

        /// <summary>
        /// Does nothing while the list holds workers, so repeating run never starts duplicate
        /// threads; suspended workers restart through resume.
        /// </summary>
        protected void run()
        {
            if(downloaderList == null || downloaderList.Count == 0)
            {
                this.initDownloaderThreadList();
                for(int i = 0; i < downloaderList.Count; i++)
                {
                    try
                    {
                        Thread thread = ((Downloader)downloaderList[i]).thread;
                        // Only unstarted threads are started, and a failure on one worker does not
                        // stop the others from starting.
                        if((thread.ThreadState & ThreadState.Unstarted) != 0)
                            thread.Start();
                    }
                    catch(Exception)
                    {
                    }
                }
            }
        }

        protected void suspend()
        {
            if(downloaderList != null)
            {
                foreach(Downloader d in downloaderList)
                {
                    suspendDownloader(d);
                }
            }
        }

        /// <summary>
        /// Each worker gets a fresh thread, after any live one is suspended, and that thread is
        /// started. The worker's run calls reset, which clears the flags the suspend left set.
        /// </summary>
        protected void resume()
        {
            if(downloaderList != null)
            {
                for(int i = 0; i < downloaderList.Count; i++)
                {
                    Downloader d = (Downloader)downloaderList[i];
                    this.createDownloaderThread(d);
                    d.thread.Start();
                }
            }
        }

        protected void stop()
        {
            if(downloaderList != null)
            {
                // The list is suspended before it is cleared, so every unfinished job is requeued
                // first.
                this.suspend();
                downloaderList.Clear();
            }
        }

        public ArrayList getDownloaderList()
        {
            // Returns the controller's own list, so callers see later changes to it.
            return downloaderList;
        }
    }
}
