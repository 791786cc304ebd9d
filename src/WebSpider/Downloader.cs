/*
 * Downloads jobs one at a time on a worker thread. run takes a suspended retry job if there is
 * one, or else the next pending job, and downloadFile streams the response into a temp file before
 * moving it to the job's save path. A retry job carries a partial temp file, which is reopened for
 * append, and the file's size goes into the request. updateRuntimeContexts copies the settings
 * from the project context into fields, at construction and on request. The controller reads
 * currentJob, downloadFilePath and thread, and stops the worker through abort, whose flags end
 * both the read loop and run.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Velrinia.WebSpider
{
    public class Downloader
    {
        /// <summary>
        /// Bytes per Read call, and also the buffer size of the response stream.
        /// </summary>
        public const int BUFFER_SIZE = 10240;
        public static readonly char FILE_SYSTEM_DIRECTORY_SEPERATOR = Path.DirectorySeparatorChar;
        private ProjectContext projectContext;
        private JobQueue downloadJobQueue;
        private SavePreference savePreference;

        private NetworkCredential webCredential;
        protected WebProxy webProxy;
        
        private int connectionTimeoutSec;
        private int connectionRetries;
        private int connectionPauseSec;

        /// <summary>
        /// Stays false unless a cookie preference is present to set it.
        /// </summary>
        protected bool shouldAcceptAndReturnCookies = false;
        
        public int id;
        /// <summary>
        /// Null between jobs. An abort leaves an unfinished job here so the controller can requeue
        /// it.
        /// </summary>
        public JobType currentJob;
        /// <summary>
        /// Temp file being written. It is null for a fresh job until createFileStream picks a name.
        /// </summary>
        public string downloadFilePath;

        protected WebRequest webRequest;
        protected WebResponse webResponse;
        protected BufferedStream inputStream;
        protected FileStream fileStream;

        /// <summary>
        /// Includes any part resumed from an earlier attempt. totalBytes is -1 while the size is
        /// unknown.
        /// </summary>
        public long currentBytes;
        public long totalBytes;
        /// <summary>
        /// Bytes read since the last resetBytesPerSecond; whoever calls the reset sets the interval
        /// the figure covers.
        /// </summary>
        public int bytesPerSecond;
        
        /// <summary>
        /// isDone ends run's loop. abortRequested also stops the read loop and keeps the failure
        /// handler from recording the job.
        /// </summary>
        protected bool isDone;
        protected bool isMainJobDone;
        private bool abortRequested;

        public Thread thread;

        protected DownloadController downloadController;
        protected IWebSpider mainApp;

        public Downloader(int id, DownloadController dc, IWebSpider mainApp)
        {
            this.downloadController = dc;
            this.id = id;
            this.mainApp = mainApp;
            // Settings are loaded before reset, so the save and temp directories exist before any
            // download.
            updateRuntimeContexts();
            this.reset();
        }
        
        protected void loadWebAuthentication()
        {
            this.webCredential = createNetworkCredential(projectContext.webAuthentication);
        }

        /// <summary>
        /// Returns null when there is no authentication, meaning no credentials are sent.
        /// </summary>
        public static NetworkCredential createNetworkCredential(Authentication authentication)
        {
            if(authentication != null)
            {
                return new NetworkCredential(authentication.getName(), authentication.getPassword());
            }
            return null;
        }

        protected void loadProxyServer()
        {
            this.webProxy = createWebProxy(mainApp.getWebSpiderContext().getProxyServerContext());
        }

        /// <summary>
        /// The proxy the requests go through, or null for a direct connection.
        /// </summary>
        public static WebProxy createWebProxy(IProxyServerContext proxyServerContext)
        {
            if(proxyServerContext.isEnabled())
            {
                WebProxy webProxy = new WebProxy(proxyServerContext.getAddress(), proxyServerContext.getPort());
                webProxy.Credentials = createNetworkCredential(proxyServerContext.getAuthentication());
                return webProxy;
            }
            return null;
        }

        /// <summary>
        /// Later preference changes reach a running worker only through this copy, which the UPDATE
        /// command triggers. Priority is applied only to a live thread, because setting it on a
        /// dead thread throws. The cookie flag keeps its previous value when there is no cookie
        /// preference. The save and temp folders are created here if missing.
        /// </summary>
        protected void updateRuntimeContexts()
        {
            projectContext = mainApp.getProjectContext();
            downloadJobQueue = projectContext.getPendingDownloadJobQueue();
            savePreference = projectContext.preferences.savePreference;
            
            connectionTimeoutSec = projectContext.preferences.downloadPreference.connectionTimeoutSec;
            connectionRetries = projectContext.preferences.downloadPreference.connectionRetries;
            connectionPauseSec = projectContext.preferences.downloadPreference.connectionPauseSec;
            
            if(thread != null && thread.IsAlive)
            {
                thread.Priority = projectContext.preferences.downloadPreference.threadPriority;
            }
            if(projectContext.preferences.getCookiePreference() != null)
            {
                this.shouldAcceptAndReturnCookies = projectContext.preferences.getCookiePreference().shouldAcceptAndReturnCookies;
            }
      
            loadWebAuthentication();
            loadProxyServer();

            if(!Directory.Exists(savePreference.saveDirectory))
            {
                Directory.CreateDirectory(savePreference.saveDirectory);
            }
            
            if(!Directory.Exists(savePreference.tmpDirectory))
            {
                Directory.CreateDirectory(savePreference.tmpDirectory);
            }
        }

        /// <summary>
        /// Takes the same lock as setMainJobDownloadStatus; the download loop itself does not lock.
        /// </summary>
        public void updateRuntimeContextsSafe()
        {
            lock(this)
            {
                updateRuntimeContexts();
            }
        }

        public int getBytesPerSecond()
        {
            return bytesPerSecond;
        }
    
        public void resetBytesPerSecond()
        {
            bytesPerSecond = 0;
        }
        
        private void closeStreams()
        {
            if(inputStream != null)
            {
                inputStream.Close();
            }
            if(webResponse != null)
            {
                webResponse.Close();
            }
            if(fileStream != null)
            {
                fileStream.Close();
            }
            // Fields are nulled so a later call skips them, as when abort runs and the failure
            // handler then closes again.
            inputStream = null;
            fileStream = null;
            webResponse = null;
        }
        
        /// <summary>
        /// Inserts " (n)" before the extension, so C:\d\a.zip with count 2 becomes C:\d\a (2).zip,
        /// or at the end of a name without one. The path must contain a backslash.
        /// </summary>
        public static string createFileName(string filePath, int count)
        {
            int last, dot;
            last = filePath.LastIndexOf(FILE_SYSTEM_DIRECTORY_SEPERATOR);
            dot = filePath.LastIndexOf('.');
            if(dot < last)
            {
                dot = filePath.Length;
            }
            return (filePath.Substring(0, last) + filePath.Substring(last, dot - last) +
                " (" + count + ")" + filePath.Substring(dot));
        }

        /// <summary>
        /// The count restarts each call. With a.zip and a (1).zip present, this returns a (2).zip.
        /// </summary>
        public static string getUniqueFileNameUniversal(string filePath)
        {
            int count = 0;
            string uniquePath = filePath;
            while(File.Exists(uniquePath))
            {
                count ++;
                uniquePath = createFileName(filePath, count);
            }
            return uniquePath;
        }
        
        /// <summary>
        /// The counter lives in savePreference, so it is shared and keeps growing. If it already
        /// stands at 4, the next clash gives a (5).zip even when a (1).zip is free.
        /// </summary>
        public string getUniqueFileName(string filePath)
        {
            string uniquePath = filePath;
            while (File.Exists(uniquePath))
            {
                savePreference.incFileNamePollutionCount();
                uniquePath = createFileName(filePath, savePreference.getFileNamePollutionCount());
            }
            return uniquePath;
        }
        
        protected void moveTmpFileToDes(string tmpFilePath, string saveFilePath)
        {
            if(File.Exists(saveFilePath))
            {
                // 0 picks a unique name and 2 deletes the existing file. 1 keeps the existing file
                // and returns, leaving the temp file in place. Any other value goes on to
                // moveFile, whose clash retries rename the destination.
                switch(savePreference.fileNamePollutionControlMethod)
                {
                    case 0:
                        saveFilePath = getUniqueFileName(saveFilePath);
                        break;
                    case 2:
                        File.Delete(saveFilePath);
                        break;
                    case 1:
                        return;
                }
            }
            this.moveFile(tmpFilePath, ref saveFilePath);
            File.Delete(tmpFilePath);
        }
        
        public static void createDirectory(string filePath) 
        {
            // The path must contain a separator; without one, LastIndexOf gives -1 and Substring
            // throws.
            string path = filePath.Substring(0, filePath.LastIndexOf(FILE_SYSTEM_DIRECTORY_SEPERATOR));
            if(!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// The destination is passed by ref so the caller sees any renamed path. The move is tried
        /// up to 5 times, each IOException but the last retried under a new unique name; the last,
        /// and any other error, propagates.
        /// </summary>
        protected void moveFile(string src, ref string des)
        {
            if(!File.Exists(src))
            {
                return;
            }
            // The parent folder is created first so that a missing folder does not make Move fail.
            createDirectory(des);
            byte attempts = 5;
            while(attempts > 0)
            {
                try
                {
                    File.Move(src, des);
                    break;
                }
                catch(IOException) when (attempts > 1)
                {
                    // Renaming an already renamed path nests the suffix: a (1).zip becomes a (1)
                    // (2).zip.
                    des = this.getUniqueFileName(des);
                    attempts --;
                    continue;
                }
                catch(Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// temp stays -1 only when the loop body never reached Read, that is when an abort was
        /// already requested, and the job is left to the controller, which requeues it. A final
        /// read of 0 means the stream ended, and so does an abort after the last of the announced
        /// bytes arrived, so the file is moved and recorded as complete.
        /// </summary>
        protected void retrieveData(string tmpFilePath, string destinationFilePath)
        {
            int temp = -1;
            byte[] buffer = new byte[BUFFER_SIZE];
            while(!abortRequested && (temp = inputStream.Read(buffer, 0, BUFFER_SIZE)) > 0)
            {
                fileStream.Write(buffer, 0, temp);
                currentBytes += temp;
                bytesPerSecond += temp;
            }
            // The streams are closed before the move, because the temp file is still open for
            // writing until then.
            closeStreams();
            if(temp == 0 || currentBytes == totalBytes)
            {
                moveTmpFileToDes(tmpFilePath, destinationFilePath);
                projectContext.addCompletedDownloadJobs(currentJob);
                projectContext.getCurrentMainJobStatistics().addTotalCompletedDownloadBytes(currentBytes);
            }
        }
        
        public void downloadFile(JobType job, string tmpFilePath)
        {
            try
            {
                string uriStr = job.url;
                // Throws for a path outside the save directory; the catch below then records the
                // job as failed.
                string savePath = Downloader.getSavePath(job, savePreference, false);
                string webType = null;
                webResponse = null;
                if(File.Exists(savePath))
                {
                    if(savePreference.fileNamePollutionControlMethod == 0)
                    {
                        savePath = getUniqueFileName(savePath);
                    }
                    else if(savePreference.fileNamePollutionControlMethod == 1)
                    {
                        totalBytes = -1;
                        currentBytes = 0;
                        projectContext.addCompletedDownloadJobs(job);
                        return;
                    }
                }
                long fileSize = 0;
                long websiteFileSize = 0;

                if(tmpFilePath != null)
                {
                    // For a retry, the partial file's size and the job's recorded size go to
                    // getWebResponse.
                    fileSize = getFileSize(tmpFilePath);
                    websiteFileSize = this.currentJob.size;
                    this.downloadFilePath = tmpFilePath;
                }
                
                this.webResponse = LinkParser.getWebResponse(ref webRequest, ref abortRequested, uriStr, ref webType, this.webCredential, this.webProxy, 
                    fileSize, websiteFileSize, connectionTimeoutSec, connectionRetries, connectionPauseSec, this.shouldAcceptAndReturnCookies);

                if(webResponse == null)
                {
                    throw new WebException("Downloader.download(), unabled to get web response from: " + uriStr);
                }

                if(tmpFilePath == null)
                {
                    // Fresh download: the temp path is derived from the save path and made unique.
                    // ContentLength, which can be -1, becomes the total, stored in the job as an
                    // int.
                    this.fileStream = createFileStream(getUniqueFileName(getTemporaryFilePath(savePath)));
                    this.currentBytes = 0;
                    this.totalBytes = webResponse.ContentLength;
                    this.currentJob.size = (int)this.totalBytes;
                }
                else
                {
                    // Resume: with 4000 bytes on disk and a response announcing 6000, currentBytes
                    // is 4000 and totalBytes 10000. An unknown length stays -1.
                    this.fileStream = new FileStream(this.downloadFilePath, FileMode.Append, FileAccess.Write);
                    currentBytes = fileSize;
                    totalBytes = webResponse.ContentLength;
                    if(webResponse.ContentLength != -1)
                    {
                        totalBytes += fileSize;
                    }
                    this.currentJob.size = (int)this.totalBytes;
                }

                inputStream = new BufferedStream(webResponse.GetResponseStream(), BUFFER_SIZE);
                this.retrieveData(downloadFilePath, savePath);
            }
            catch(Exception)
            {
                closeStreams();
                // An abort leaves the job for the controller to requeue. Any other failure records
                // the job as failed, first turning a job that got some bytes into a retry that
                // keeps its partial file.
                if(!abortRequested)
                {
                    if(currentBytes > 0)
                    {
                        currentJob = RetryJob.convert(currentJob, downloadFilePath, projectContext, true);
                    }
                    
                    projectContext.addFailedDownloadJobs(currentJob);
                }
            }
        }

        /// <summary>
        /// CreateNew fails if the file exists; each clash moves on to the next unique name until
        /// creation succeeds, and any other failure, such as a missing folder, propagates.
        /// downloadFilePath is set before each attempt so it always names the file actually opened.
        /// </summary>
        protected FileStream createFileStream(string filePath)
        {
            FileStream fs;
            while(true)
            {
                try
                {
                    this.downloadFilePath = filePath;
                    fs = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write);
                    break;
                }
                catch(IOException) when (File.Exists(filePath))
                {
                    filePath = getUniqueFileName(filePath);
                    continue;
                }
                catch(Exception)
                {
                    throw;
                }
            }
            return fs;
        }

        public long getTemporaryFileSize(JobType job)
        {
            string filePath = getTemporaryFilePath(getSavePath(job, savePreference, false));
            return getFileSize(filePath);
        }

        public static long getFileSize(string filePath)
        {
            if(filePath == null)
            {
                return 0;
            }
            FileInfo fi = new FileInfo(filePath);
            if(fi.Exists && fi.Length > 0)
            {
                return fi.Length;
            }
            return 0;
        }

        public void setMainJobDownloadStatus(bool done)
        {
            lock(this)
            {
                this.isMainJobDone = done;
            }
        }

        public bool getMainJobDownloadStatus()
        {
            return isMainJobDone;
        }

        public bool isCompleted()
        {
            return isDone;
        }

        public void handleJob()
        {
            // With no job, the worker finishes once parsing of the main job is done and no main
            // jobs are pending; it then sets isDone, which ends run. Until parsing is done, it
            // sleeps 250 ms and polls again.
            if(currentJob == null)
            {
                if(mainApp.getParsingController().getMainJobParsingStatus())
                {
                    setMainJobDownloadStatus(true);
                    if(!projectContext.hasPendingMainJobs() && getMainJobDownloadStatus())
                    {
                        isDone = true;
                        downloadController.checkProjectCompletion();
                    }
                }
                else
                {
                    Thread.Sleep(250);
                }
            }
            else if(currentJob is RetryJob)
            {
                // A retry job continues from its savePath, the partial temp file.
                downloadFile(currentJob, ((RetryJob)currentJob).savePath);
            }
            else
            {
                downloadFile(currentJob, null);
            }
        }
        
        public void reset()
        {
            // abort first closes any streams left from an earlier run and aborts an open request;
            // the flags are then cleared so the loop can run.
            this.abort();
            this.bytesPerSecond = 0;
            this.isDone = false;
            this.isMainJobDone = false;
            this.abortRequested = false;
        }

        public void run()
        {
            // Reset on each start, so a worker suspended earlier can run again on a new thread.
            this.reset();
            try
            {
                while(!isDone)
                {
                    // While currentState is 1 no job is taken, and the loop keeps checking.
                    if(projectContext.currentState != 1)
                    {
                        // Counters are reset before each job, so a skipped or failed job leaves no
                        // stale progress.
                        currentBytes = 0;
                        totalBytes = -1;
                        JobType job = projectContext.suspendedDownloadJobs.dequeue();
                        if(job != null)
                        {
                            currentJob = job;
                            // Entries in the suspended queue are treated as RetryJob, whose
                            // savePath is the partial file to continue.
                            downloadFilePath = ((RetryJob)job).savePath;
                            this.downloadFile(currentJob, this.downloadFilePath);
                        }
                        else
                        {
                            currentJob = projectContext.pendingDownloadJobQueue.dequeue();
                            downloadFilePath = null;
                            this.handleJob();
                        }
                        // A job recorded as completed or failed is handled; one that an abort
                        // left unfinished stays current, so the controller's suspend requeues it.
                        if(currentJob != null && currentJob.queue != null)
                        {
                            currentJob = null;
                        }
                    }
                }
            }
            catch(ThreadInterruptedException)
            {
                // The controller wakes a sleeping worker before aborting it on suspend.
            }
        }

        public void abort()
        {
            // The flags are set first so the read loop and run stop. A failing Abort does not
            // prevent the streams from being closed.
            isDone = true;
            abortRequested = true;
            try
            {
                if(webRequest != null)
                {
                    webRequest.Abort();
                }
            }
            catch(Exception)
            {
            }
            this.closeStreams();
        }
        
        public static string getSavePath(JobType job, SavePreference savePreference, bool isPage)
        {
            string savePath = savePreference.getSaveDirectory() + FILE_SYSTEM_DIRECTORY_SEPERATOR;
            int saveMethod = savePreference.getSaveMethod();
            if(saveMethod == 0)
            {
                savePath += getURIFileName(job.url);
            }
            else if(saveMethod == 1)
            {
                savePath += getURIDomainName(job.url) + FILE_SYSTEM_DIRECTORY_SEPERATOR + getURIFileName(job.url);
            }
            else if(saveMethod == 2)
            {
                string fileName;
                fileName = getURIFileName(job.url);
                savePath += getFileExtension(fileName).ToUpper() + FILE_SYSTEM_DIRECTORY_SEPERATOR + fileName;
            }
            else
            {
                savePath += LinkParser.getLocalizedVirtualSavePath(job.url, isPage, FILE_SYSTEM_DIRECTORY_SEPERATOR);
            }
            // GetFullPath resolves ".." segments, so a built path that climbs out of the save
            // folder fails the prefix test. The trailing separator keeps a sibling such as
            // saveDir2 from passing as being inside saveDir.
            string baseFullPath = Path.GetFullPath(savePreference.getSaveDirectory() + FILE_SYSTEM_DIRECTORY_SEPERATOR);
            if(!baseFullPath.EndsWith(FILE_SYSTEM_DIRECTORY_SEPERATOR.ToString()))
            {
                baseFullPath += FILE_SYSTEM_DIRECTORY_SEPERATOR;
            }
            string saveFullPath = Path.GetFullPath(savePath);
            if(!saveFullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Downloader.getSavePath(), the save path is outside the save directory: " + job.url);
            }
            return savePath;
        }

        public static string getURIDomainName(string uri)
        {
            int start, end;
            uri = uri.TrimEnd('/');
            start = uri.IndexOf(':') + 3;
            end = uri.IndexOf('/', start);
            if(end == -1)
            {
                return uri.Substring(start);
            }
            return uri.Substring(start, end - start);
        }

        public static string getURIFileName(string uriStr)
        {
            int last;
            int temp = uriStr.LastIndexOf('?');
            if(temp != -1)
            {
                last = (uriStr = uriStr.Substring(0, temp)).LastIndexOf('/');
            }
            else
            {
                last = uriStr.LastIndexOf('/');
            }
            if(last == -1)
            {
                throw new Exception("Downloader.getURIFileName(), the uri is invalid: " + uriStr);
            }
            return uriStr.Substring(last + 1);
        }

        public static string getFileExtension(string fileName)
        {
            // The dot is kept: "a.zip" gives ".zip". A name without a dot throws, so save method 2
            // fails for it.
            int temp = fileName.LastIndexOf('.');
            if(temp != -1)
            {
                return fileName.Substring(temp);
            }
            throw new Exception("Downloader.getFileExtension(), the file name is invalid: " + fileName);
        }

        /// <summary>
        /// Keeps only the base name, with its leading backslash, and swaps the extension for .tmp,
        /// so C:\s\a.zip becomes tmpDirectory\a.tmp, and C:\s\a becomes tmpDirectory\a.tmp.
        /// </summary>
        public string getTemporaryFilePath(string filePath)
        {
            int last = filePath.LastIndexOf(FILE_SYSTEM_DIRECTORY_SEPERATOR);
            int dot = filePath.LastIndexOf('.');
            if(dot < last)
            {
                dot = filePath.Length;
            }
            return savePreference.tmpDirectory + filePath.Substring(last, dot - last) + ".tmp";
        }
    }
}
