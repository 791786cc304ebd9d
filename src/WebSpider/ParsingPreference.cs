/*
 * Holds the settings used when parsing pages: thread priority, connection timeout, retry count and
 * pause, plus page info, link tags and optional script-tag attributes. The constructor goes
 * through resetDefaults, and Clone builds a copy whose nested collections are cloned rather than
 * shared, so one copy can be edited without changing the other.
 */
using System;
using System.Resources;
using System.Threading;

namespace Velrinia.WebSpider
{
    [Serializable]
    public class ParsingPreference : IPreference, ICloneable
    {
        public const ThreadPriority DEFAULT_THREAD_PRIORITY = ThreadPriority.Highest;
        public const int DEFAULT_CONNECTION_TIMEOUT_SECOND = 30;
        public const int DEFAULT_CONNECTION_RETRIES = 1;
        public const int DEFAULT_CONNECTION_PAUSE_SECOND = 0;

        public ThreadPriority threadPriority;
        public int connectionTimeoutSec;
        public int connectionRetries;
        public int connectionPauseSec;

        public PageInfo pageInfo;
        public LinkTagCollection linkTagCollection;
        public bool shouldParseScripts = false;
        public ScriptTagAttributeCollection scriptTagAttributeCollection = null;
        public object tag = null;

        public ParsingPreference()
        {
            resetDefaults();
        }

        /// <summary>
        /// Replaces pageInfo and linkTagCollection with new instances but leaves
        /// shouldParseScripts, scriptTagAttributeCollection and tag as they are.
        /// </summary>
        public void resetDefaults()
        {
            threadPriority = DEFAULT_THREAD_PRIORITY;
            connectionTimeoutSec = DEFAULT_CONNECTION_TIMEOUT_SECOND;
            connectionRetries = DEFAULT_CONNECTION_RETRIES;
            connectionPauseSec = DEFAULT_CONNECTION_PAUSE_SECOND;

            pageInfo = new PageInfo();
            linkTagCollection = new LinkTagCollection();
        }

        #region ICloneable Members

        public object Clone()
        {
            // The new instance already has defaults from its constructor, and each assignment
            // below overwrites them.
            ParsingPreference parsingPreference = new ParsingPreference();
            parsingPreference.threadPriority = this.threadPriority;
            parsingPreference.connectionTimeoutSec = this.connectionTimeoutSec;
            parsingPreference.connectionRetries = this.connectionRetries;
            parsingPreference.connectionPauseSec = this.connectionPauseSec;

            parsingPreference.pageInfo = (PageInfo)this.pageInfo.Clone();
            parsingPreference.linkTagCollection = (LinkTagCollection)this.linkTagCollection.Clone();

            parsingPreference.shouldParseScripts = this.shouldParseScripts;
            // When this instance has no script attributes, the copy keeps null from its field
            // initializer.
            if (this.scriptTagAttributeCollection != null)
            {
                parsingPreference.scriptTagAttributeCollection = (ScriptTagAttributeCollection)this.scriptTagAttributeCollection.Clone();
            }
            // The tag is copied by reference, so both instances point at the same object.
            parsingPreference.tag = this.tag;

            return parsingPreference;
        }

        #endregion
    }
}
