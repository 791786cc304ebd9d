using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Velrinia.WebSpider
{
    /// <summary>
    /// The single parsing worker. Its thread loop takes the main jobs in turn: each main job is
    /// added to the link structure tree and parsed first, then its pages are parsed from the
    /// suspended and pending parsing queues, and the links found go to the tree and to the pending
    /// parsing and download queues.
    /// </summary>
    public class LinkParser
    {
        protected const int BUFFER_SIZE = Downloader.BUFFER_SIZE;
        protected const string INDEX_FILE_NAME = "index.html";

        /// <summary>
        /// Shared by every request, so cookies received from a host are sent back to it by the
        /// parser and the downloaders alike.
        /// </summary>
        private static CookieContainer cookieContainer = new CookieContainer();

        private static readonly Regex commentRegex = new Regex(@"<!--.*?-->", RegexOptions.Singleline);
        /// <summary>
        /// A start tag: its name, then its attributes, whose quoted values may hold '>'.
        /// </summary>
        private static readonly Regex tagRegex = new Regex(@"<([a-zA-Z][a-zA-Z0-9]*)((?:[^>""']|""[^""]*""|'[^']*')*)>");
        /// <summary>
        /// An attribute name with its double quoted, single quoted or unquoted value, if any.
        /// </summary>
        private static readonly Regex attributeRegex = new Regex(@"([^\s=/>""']+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>""']+)))?");
        private static readonly Regex anchorEndRegex = new Regex(@"</a\s*>", RegexOptions.IgnoreCase);
        private static readonly Regex quotedStringRegex = new Regex(@"""([^""]*)""|'([^']*)'");
        /// <summary>
        /// A quoted string in a script that looks like a link: an absolute http, https, ftp or file
        /// url, or a relative one without spaces that holds a '/' or ends in an extension, such as
        /// 'images/a.gif' or 'page2.html?id=1'.
        /// </summary>
        private static readonly Regex scriptLinkRegex = new Regex(@"^(?:(?:https?|ftp|file)://[^\s""'<>]+"
            + @"|[^\s""'()<>{}\\]*(?:/|\.\w{1,5}(?:\?|$))[^\s""'()<>{}\\]*)$", RegexOptions.IgnoreCase);
        private static readonly Regex markupRegex = new Regex(@"<[^>]*>");
        private static readonly Regex whiteSpaceRegex = new Regex(@"\s+");

        private delegate bool JobCheckDelegate(JobType job);

        private ProjectContext projectContext;
        private SavePreference savePreference;
        private ParsingPreference parsingPreference;

        private NetworkCredential webCredential;
        protected WebProxy webProxy;

        private int connectionTimeoutSec;
        private int connectionRetries;
        private int connectionPauseSec;

        protected bool shouldAcceptAndReturnCookies = false;

        public JobType currentJob;

        protected WebRequest webRequest;
        protected WebResponse webResponse;
        protected BufferedStream inputStream;

        public long currentBytes;
        public long totalBytes = -1;
        public int bytesPerSecond;

        protected bool isDone;
        protected bool isMainJobParsed;
        private bool abortRequested;

        /// <summary>
        /// The main job last checked against the tree, so the tree is only asked again when the
        /// main job changes.
        /// </summary>
        private JobType checkedMainJob;

        public Thread thread;

        protected ParsingController parsingController;
        protected IWebSpider mainApp;

        public LinkParser(ParsingController pc, IWebSpider mainApp)
        {
            this.parsingController = pc;
            this.mainApp = mainApp;
            updateRuntimeContexts();
        }

        /// <summary>
        /// The project's custom cookies go into the shared container, where a cookie without a
        /// usable domain is skipped.
        /// </summary>
        protected void loadCustomCookies(CookiePreference cookiePreference)
        {
            if(!cookiePreference.shouldUseCustomCookies || cookiePreference.customCookies == null)
            {
                return;
            }
            foreach(Cookie cookie in cookiePreference.customCookies)
            {
                try
                {
                    cookieContainer.Add(cookie);
                }
                catch(Exception)
                {
                }
            }
        }

        protected void updateRuntimeContexts()
        {
            projectContext = mainApp.getProjectContext();
            savePreference = projectContext.preferences.savePreference;
            parsingPreference = projectContext.preferences.parsingPreference;

            connectionTimeoutSec = parsingPreference.connectionTimeoutSec;
            connectionRetries = parsingPreference.connectionRetries;
            connectionPauseSec = parsingPreference.connectionPauseSec;

            if(thread != null && thread.IsAlive)
            {
                thread.Priority = parsingPreference.threadPriority;
            }
            if(projectContext.preferences.getCookiePreference() != null)
            {
                this.shouldAcceptAndReturnCookies = projectContext.preferences.getCookiePreference().shouldAcceptAndReturnCookies;
                loadCustomCookies(projectContext.preferences.getCookiePreference());
            }

            webCredential = Downloader.createNetworkCredential(projectContext.webAuthentication);
            webProxy = Downloader.createWebProxy(mainApp.getWebSpiderContext().getProxyServerContext());
        }

        public void updateRuntimeContextsSafe()
        {
            lock(this)
            {
                updateRuntimeContexts();
            }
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
            inputStream = null;
            webResponse = null;
        }

        public bool isCompleted()
        {
            return isDone;
        }

        public bool getMainJobParsingStatus()
        {
            return isMainJobParsed;
        }

        /// <summary>
        /// Continues where the last run stopped, since suspend and resume call it again on the same
        /// object. Each pass takes one job: the current main job when it is not in the tree yet,
        /// else a suspended or pending page; with both page queues empty the main job is done, and
        /// the parser waits for the downloaders before it moves to the next main job.
        /// </summary>
        public void run()
        {
            abortRequested = false;
            // The tree is asked again first: the form answers after it has taken what an earlier run
            // handed it and gave up waiting for, so those links are queued before this run goes on.
            checkedMainJob = null;
            try
            {
                while(!isDone && !abortRequested)
                {
                    if(projectContext.currentState == ProjectContext.SUSPENDED)
                    {
                        Thread.Sleep(250);
                        continue;
                    }
                    JobType mainJob = projectContext.getCurrentMainJob();
                    if(mainJob == null)
                    {
                        mainJob = projectContext.getNextMainJob();
                    }
                    if(mainJob == null)
                    {
                        finish();
                        return;
                    }
                    if(mainJob != checkedMainJob)
                    {
                        object isInTree = invoke(new JobCheckDelegate(isInLinkStructure), new object[] {mainJob});
                        if(abortRequested)
                        {
                            continue;
                        }
                        if(!(bool)isInTree)
                        {
                            currentJob = mainJob;
                            invoke(mainApp.getDelegateAddMainJob(), new object[] {mainJob});
                            addParsedLinks(new string[] {mainJob.url, getAbsoluteUrl(null, mainJob.url)});
                            checkedMainJob = mainJob;
                            parseCurrentJob(mainJob);
                            continue;
                        }
                        checkedMainJob = mainJob;
                    }

                    JobType job = projectContext.suspendedParsingJobs.dequeue();
                    if(job == null)
                    {
                        job = projectContext.pendingParsingJobQueue.dequeue();
                    }
                    if(job != null)
                    {
                        parseCurrentJob(job);
                        continue;
                    }

                    isMainJobParsed = true;
                    while(!abortRequested && !mainApp.getDownloadController().getMainJobDownloadStatus())
                    {
                        Thread.Sleep(250);
                    }
                    if(abortRequested)
                    {
                        return;
                    }
                    if(projectContext.hasPendingMainJobs())
                    {
                        // The flag is cleared before the downloaders are, so no downloader sees
                        // this main job parsed and its own status cleared while the next main job
                        // is still to come.
                        isMainJobParsed = false;
                        mainApp.getDownloadController().setMainJobDownloadStatus(false);
                        projectContext.getNextMainJob();
                    }
                    else
                    {
                        finish();
                        return;
                    }
                }
            }
            catch(ThreadAbortException)
            {
            }
            catch(ThreadInterruptedException)
            {
            }
        }

        /// <summary>
        /// A job recorded as completed or failed is done; one that an abort left unfinished stays
        /// current, so that the controller's suspend requeues it.
        /// </summary>
        private void parseCurrentJob(JobType job)
        {
            currentJob = job;
            parsePage(job);
            if(job.queue != null)
            {
                currentJob = null;
            }
        }

        /// <summary>
        /// Runs method on the form's thread and waits for it, or, once an abort is requested,
        /// returns null without waiting on: the form may itself be waiting for this thread to end.
        /// </summary>
        private object invoke(Delegate method, object[] args)
        {
            IAsyncResult result = mainApp.BeginInvoke(method, args);
            while(!result.AsyncWaitHandle.WaitOne(250))
            {
                if(abortRequested)
                {
                    return null;
                }
            }
            return mainApp.EndInvoke(result);
        }

        private void finish()
        {
            isMainJobParsed = true;
            isDone = true;
            parsingController.checkCompletion();
        }

        /// <summary>
        /// Runs on the form's thread: a main job whose node was removed, or whose tree was
        /// cleared by Restart All, is not in the tree.
        /// </summary>
        private bool isInLinkStructure(JobType job)
        {
            return job.treeNode != null && job.treeNode.TreeView != null;
        }

        /// <summary>
        /// Records the urls in the current main job's parsed-link history and returns the ones
        /// that were not there yet.
        /// </summary>
        protected ArrayList addParsedLinks(string[] urls)
        {
            ArrayList added = new ArrayList();
            Hashtable history = projectContext.mainJobAdapter.getCurrentParsedLinkHistory();
            lock(history)
            {
                foreach(string url in urls)
                {
                    if(url != null && !projectContext.mainJobAdapter.isParsedLinkExisted(url))
                    {
                        projectContext.mainJobAdapter.addParsedLink(url);
                        added.Add(url);
                    }
                }
            }
            return added;
        }

        /// <summary>
        /// Fetches and parses one page. A failure that was not caused by abort records the job as
        /// failed; an aborted job is left to the controller, which requeues it.
        /// </summary>
        protected void parsePage(JobType job)
        {
            currentBytes = 0;
            totalBytes = -1;
            try
            {
                string webType = null;
                webResponse = null;
                webResponse = getWebResponse(ref webRequest, ref abortRequested, job.url, ref webType, this.webCredential, this.webProxy,
                    0, 0, connectionTimeoutSec, connectionRetries, connectionPauseSec, this.shouldAcceptAndReturnCookies);
                totalBytes = webResponse.ContentLength;
                Uri responseUri = webResponse.ResponseUri;
                bool isText = !(webResponse is HttpWebResponse) || isTextContent(webType);

                MemoryStream page = new MemoryStream();
                int temp;
                byte[] buffer = new byte[BUFFER_SIZE];
                inputStream = new BufferedStream(webResponse.GetResponseStream(), BUFFER_SIZE);
                while(!abortRequested && (temp = inputStream.Read(buffer, 0, BUFFER_SIZE)) > 0)
                {
                    page.Write(buffer, 0, temp);
                    currentBytes += temp;
                    bytesPerSecond += temp;
                }
                closeStreams();
                if(abortRequested)
                {
                    return;
                }

                byte[] data = page.ToArray();
                job.size = data.Length;
                if(isText)
                {
                    string html = getEncoding(webType).GetString(data);
                    handleLinks(job, extractLinks(html, responseUri, parsingPreference));
                }
                savePage(job, data);

                MainJobStatistics statistics = projectContext.getCurrentMainJobStatistics();
                if(statistics != null)
                {
                    statistics.addTotalCompletedParsingBytes(data.Length);
                }
                projectContext.addCompletedParsingJobs(job);
            }
            catch(Exception)
            {
                closeStreams();
                if(!abortRequested)
                {
                    projectContext.addFailedParsingJobs(job);
                }
            }
        }

        /// <summary>
        /// Drops the links already in the history, splits the rest into pages and media, and hands
        /// them to the tree and the pending queues as children of job. Pages are followed only
        /// within the parsing depth.
        /// </summary>
        protected void handleLinks(JobType job, ArrayList links)
        {
            string[] urls = new string[links.Count];
            for(int i = 0; i < links.Count; i++)
            {
                urls[i] = ((LinkInfo)links[i]).url;
            }
            Hashtable added = new Hashtable();
            foreach(string url in addParsedLinks(urls))
            {
                added[url] = null;
            }
            ArrayList newLinks = new ArrayList();
            foreach(LinkInfo linkInfo in links)
            {
                if(added.ContainsKey(linkInfo.url))
                {
                    newLinks.Add(linkInfo);
                }
            }
            if(newLinks.Count == 0)
            {
                return;
            }

            PageMediaFilter filter = new PageMediaFilter(newLinks, projectContext);
            filter.filter();
            short level = (short)(job.level + 1);
            short depth = projectContext.parsingConstrains.depth;
            if(filter.getPageLinks().Count > 0 && (depth == ParsingConstrains.ANY_DEPTH || level <= depth))
            {
                invoke(mainApp.getDelegateAddChildrenJob(),
                    new object[] {level, filter.getPageLinks(), projectContext.pendingParsingJobQueue, job});
            }
            if(filter.getMediaLinks().Count > 0)
            {
                invoke(mainApp.getDelegateAddChildrenJob(),
                    new object[] {level, filter.getMediaLinks(), projectContext.pendingDownloadJobQueue, job});
            }
        }

        /// <summary>
        /// Saves the page when the download categories hold HTML. A page that cannot be saved under
        /// the chosen save method, such as a folder url saved flat, is skipped.
        /// </summary>
        protected void savePage(JobType job, byte[] data)
        {
            if(!projectContext.downloadConstrains.isCategoryExisted(DownloadConstrains.RESERVED_CATEGORY_HTML))
            {
                return;
            }
            try
            {
                string savePath = Downloader.getSavePath(job, savePreference, true);
                if(File.Exists(savePath))
                {
                    if(savePreference.fileNamePollutionControlMethod == 1)
                    {
                        return;
                    }
                    if(savePreference.fileNamePollutionControlMethod == 0)
                    {
                        savePath = Downloader.getUniqueFileNameUniversal(savePath);
                    }
                }
                Downloader.createDirectory(savePath);
                File.WriteAllBytes(savePath, data);
            }
            catch(Exception)
            {
            }
        }

        protected static bool isTextContent(string webType)
        {
            if(webType == null || webType.Length == 0)
            {
                return true;
            }
            webType = webType.ToLower();
            return webType.StartsWith("text/") || webType.IndexOf("html") != -1 || webType.IndexOf("xml") != -1;
        }

        /// <summary>
        /// The charset of the content type, else UTF-8.
        /// </summary>
        protected static Encoding getEncoding(string webType)
        {
            if(webType != null)
            {
                int index = webType.ToLower().IndexOf("charset=");
                if(index != -1)
                {
                    string charset = webType.Substring(index + 8).Split(';')[0].Trim().Trim('"', '\'');
                    try
                    {
                        return Encoding.GetEncoding(charset);
                    }
                    catch(Exception)
                    {
                    }
                }
            }
            return Encoding.UTF8;
        }

        /// <summary>
        /// Absolute url of link against baseUri, without its fragment; null when the link is
        /// empty, malformed, or not http, https, ftp or file.
        /// </summary>
        protected static string getAbsoluteUrl(Uri baseUri, string link)
        {
            link = WebUtility.HtmlDecode(link).Trim();
            if(link.Length == 0)
            {
                return null;
            }
            Uri uri;
            if(baseUri == null)
            {
                if(!Uri.TryCreate(link, UriKind.Absolute, out uri))
                {
                    return null;
                }
            }
            else if(!Uri.TryCreate(baseUri, link, out uri))
            {
                return null;
            }
            if(uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps
                && uri.Scheme != Uri.UriSchemeFtp && uri.Scheme != Uri.UriSchemeFile)
            {
                return null;
            }
            string url = uri.AbsoluteUri;
            int hash = url.IndexOf('#');
            if(hash != -1)
            {
                url = url.Substring(0, hash);
            }
            return url;
        }

        /// <summary>
        /// The links of a page outside comments: the link attribute of every tag in the link tag
        /// table and, when scripts are parsed, the link-like quoted strings inside the script
        /// attributes. Anchors take their inner text as description. Links are made absolute
        /// against the base href, else pageUri, and each url is listed once.
        /// </summary>
        protected static ArrayList extractLinks(string html, Uri pageUri, ParsingPreference preference)
        {
            Hashtable linkTagTable = preference.linkTagCollection.linkTagTable;
            ScriptTagAttributeCollection scriptAttributes = null;
            if(preference.shouldParseScripts)
            {
                scriptAttributes = preference.scriptTagAttributeCollection;
                if(scriptAttributes == null)
                {
                    scriptAttributes = new ScriptTagAttributeCollection();
                }
            }

            html = commentRegex.Replace(html, "");
            Uri baseUri = pageUri;
            ArrayList found = new ArrayList();
            for(Match tag = tagRegex.Match(html); tag.Success; tag = tag.NextMatch())
            {
                string tagName = tag.Groups[1].Value.ToLower();
                string linkAttribute = (string)linkTagTable[tagName];
                for(Match attribute = attributeRegex.Match(tag.Groups[2].Value); attribute.Success; attribute = attribute.NextMatch())
                {
                    string name = attribute.Groups[1].Value.ToLower();
                    string value = attribute.Groups[2].Success ? attribute.Groups[2].Value
                        : attribute.Groups[3].Success ? attribute.Groups[3].Value : attribute.Groups[4].Value;
                    if(tagName == "base" && name == "href")
                    {
                        Uri newBase;
                        if(value.Trim().Length > 0 && Uri.TryCreate(pageUri, WebUtility.HtmlDecode(value).Trim(), out newBase))
                        {
                            baseUri = newBase;
                        }
                    }
                    if(name == linkAttribute)
                    {
                        string description = "";
                        if(tagName == "a")
                        {
                            description = getAnchorText(html, tag.Index + tag.Length);
                        }
                        found.Add(new LinkInfo(value, description));
                    }
                    if(scriptAttributes != null && scriptAttributes.contains(name))
                    {
                        for(Match quoted = quotedStringRegex.Match(WebUtility.HtmlDecode(value)); quoted.Success; quoted = quoted.NextMatch())
                        {
                            string candidate = quoted.Groups[1].Success ? quoted.Groups[1].Value : quoted.Groups[2].Value;
                            if(scriptLinkRegex.IsMatch(candidate))
                            {
                                found.Add(new LinkInfo(candidate, ""));
                            }
                        }
                    }
                }
            }

            ArrayList links = new ArrayList();
            Hashtable seen = new Hashtable();
            foreach(LinkInfo linkInfo in found)
            {
                string url = getAbsoluteUrl(baseUri, linkInfo.url);
                if(url != null && !seen.ContainsKey(url))
                {
                    seen.Add(url, null);
                    links.Add(new LinkInfo(url, linkInfo.description));
                }
            }
            return links;
        }

        /// <summary>
        /// The text between start and the anchor's end tag, with the markup stripped.
        /// </summary>
        private static string getAnchorText(string html, int start)
        {
            Match end = anchorEndRegex.Match(html, start);
            if(!end.Success)
            {
                return "";
            }
            string text = markupRegex.Replace(html.Substring(start, end.Index - start), " ");
            return whiteSpaceRegex.Replace(WebUtility.HtmlDecode(text), " ").Trim();
        }

        /// <summary>
        /// Setting the flag before aborting the request makes the read loop and the error handler
        /// see an intentional stop.
        /// </summary>
        public void abort()
        {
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

        /// <summary>
        /// Creates the request for url: http and https through HttpWebRequest, file and ftp through
        /// WebRequest.Create; any other scheme throws. A null proxy means a direct connection.
        /// </summary>
        private static WebRequest createWebRequest(string url, NetworkCredential credential, WebProxy proxy,
            long existingFileSize, int timeoutSec, bool acceptAndReturnCookies)
        {
            Uri uri = new Uri(url);
            WebRequest request;
            if(uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(uri);
                if(acceptAndReturnCookies)
                {
                    httpRequest.CookieContainer = cookieContainer;
                }
                if(existingFileSize > 0)
                {
                    httpRequest.AddRange(existingFileSize);
                }
                if(timeoutSec > 0)
                {
                    httpRequest.ReadWriteTimeout = timeoutSec * 1000;
                }
                httpRequest.Proxy = proxy;
                request = httpRequest;
            }
            else if(uri.Scheme == Uri.UriSchemeFtp)
            {
                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(uri);
                if(existingFileSize > 0)
                {
                    ftpRequest.ContentOffset = existingFileSize;
                }
                if(timeoutSec > 0)
                {
                    ftpRequest.ReadWriteTimeout = timeoutSec * 1000;
                }
                ftpRequest.Proxy = proxy;
                request = ftpRequest;
            }
            else if(uri.Scheme == Uri.UriSchemeFile)
            {
                request = WebRequest.Create(uri);
            }
            else
            {
                throw new WebException(ErrorMessages.ERROR_2);
            }
            if(timeoutSec > 0)
            {
                request.Timeout = timeoutSec * 1000;
            }
            if(credential != null)
            {
                request.Credentials = credential;
            }
            return request;
        }

        /// <summary>
        /// Makes up to 1 + retries attempts, pausing pauseSec seconds between them; an HTTP error
        /// status counts as a failed attempt and an aborted request ends the attempts. The request
        /// is stored in webRequest so that it can be aborted, and abortRequested, which an abort
        /// sets first, ends the attempts and the pause between them. With existingFileSize above 0
        /// the request resumes from that offset.
        /// </summary>
        public static WebResponse getWebResponse(ref WebRequest webRequest, ref bool abortRequested, string url, ref string webType, NetworkCredential credential, WebProxy proxy,
            long existingFileSize, long websiteFileSize, int timeoutSec, int retries, int pauseSec, bool acceptAndReturnCookies)
        {
            Exception lastError = null;
            for(int attempt = 0; attempt <= retries; attempt++)
            {
                for(int slept = 0; attempt > 0 && slept < pauseSec * 1000 && !abortRequested; slept += 250)
                {
                    Thread.Sleep(250);
                }
                webRequest = createWebRequest(url, credential, proxy, existingFileSize, timeoutSec, acceptAndReturnCookies);
                if(abortRequested)
                {
                    break;
                }
                try
                {
                    WebResponse response = webRequest.GetResponse();
                    webType = response.ContentType;
                    return response;
                }
                catch(WebException e)
                {
                    lastError = e;
                    if(e.Response != null)
                    {
                        e.Response.Close();
                    }
                    if(e.Status == WebExceptionStatus.RequestCanceled)
                    {
                        break;
                    }
                }
                catch(Exception e)
                {
                    lastError = e;
                }
            }
            throw new WebException(ErrorMessages.ERROR_1, lastError);
        }

        /// <summary>
        /// The url mirrored as a relative path: the host, with ':' before a port turned into '_',
        /// then the path segments, query and fragment dropped. A folder url, or a page whose last
        /// segment has no extension, gets index.html as file name. Characters a file name cannot
        /// hold become '_'; '..' segments are kept for getSavePath to refuse.
        /// </summary>
        public static string getLocalizedVirtualSavePath(string url, bool isPage, char separator)
        {
            int index = url.IndexOf('#');
            if(index != -1)
            {
                url = url.Substring(0, index);
            }
            index = url.IndexOf('?');
            if(index != -1)
            {
                url = url.Substring(0, index);
            }
            index = url.IndexOf("://");
            if(index != -1)
            {
                url = url.Substring(index + 3);
            }
            string[] segments = url.Split('/');
            // The first segment is the host, without any user name and password.
            segments[0] = segments[0].Substring(segments[0].LastIndexOf('@') + 1);

            StringBuilder path = new StringBuilder();
            for(int i = 0; i < segments.Length; i++)
            {
                if(segments[i].Length == 0)
                {
                    continue;
                }
                if(path.Length > 0)
                {
                    path.Append(separator);
                }
                path.Append(toFileName(segments[i]));
            }
            string last = segments[segments.Length - 1];
            if(segments.Length == 1 || last.Length == 0 || (isPage && last.IndexOf('.') == -1))
            {
                if(path.Length > 0)
                {
                    path.Append(separator);
                }
                path.Append(INDEX_FILE_NAME);
            }
            return path.ToString();
        }

        private static string toFileName(string segment)
        {
            foreach(char c in "\\/:*?\"<>|")
            {
                segment = segment.Replace(c, '_');
            }
            return segment;
        }
    }
}
