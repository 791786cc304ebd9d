/*
 * Holds the serializable download settings: the thread priority and the timeout, retry, pause and
 * connection-count values. Both the constructor and resetDefaults fill them from the constants.
 * The controller reads connectionNumber and threadPriority, and each Downloader copies the
 * timeout, retries and pause when it refreshes its settings.
 */
using System;
using System.Threading;

namespace Velrinia.WebSpider
{
    [Serializable()]
    public class DownloadPreference : IPreference, ICloneable
    {
        public const ThreadPriority DEFAULT_THREAD_PRIORITY = ThreadPriority.Lowest;
        public const int DEFAULT_CONNECTION_NUMBER = 3;
        public const int DEFAULT_CONNECTION_TIMEOUT_SECOND = 30;
        public const int DEFAULT_CONNECTION_RETRIES = 1;
        public const int DEFAULT_CONNECTION_PAUSE_SECOND = 0;
        
        public ThreadPriority threadPriority;
        public int connectionTimeoutSec;
        public int connectionRetries;
        public int connectionPauseSec;
        public int connectionNumber;
        
        /// <summary>
        /// Opaque value that Clone carries over. The clone receives the same object reference, not
        /// a copy of the object.
        /// </summary>
        public object tag;
        
        public DownloadPreference()
        {
            this.resetDefaults();
        }
        
        public void resetDefaults()
        {
            threadPriority = DEFAULT_THREAD_PRIORITY;
            connectionTimeoutSec = DEFAULT_CONNECTION_TIMEOUT_SECOND;
            connectionRetries = DEFAULT_CONNECTION_RETRIES;
            connectionPauseSec = DEFAULT_CONNECTION_PAUSE_SECOND;
            connectionNumber = DEFAULT_CONNECTION_NUMBER;
        }

        /// <summary>
        /// Fields are copied one by one over a fresh instance that the constructor has filled with
        /// defaults, so a field missing from this list would silently revert to its default in the
        /// clone.
        /// </summary>
        public object Clone()
        {
            DownloadPreference dp = new DownloadPreference();
            dp.threadPriority = this.threadPriority;
            dp.connectionTimeoutSec = this.connectionTimeoutSec;
            dp.connectionRetries = this.connectionRetries;
            dp.connectionPauseSec = this.connectionPauseSec;
            dp.connectionNumber = this.connectionNumber;
            dp.tag = this.tag;
            return dp;
        }
    }
}
