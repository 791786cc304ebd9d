#region Using Directives

using System;

#endregion Using Directives

namespace Velrinia.WebSpider
{
    /// <summary>
    /// Statistics information specifically for main job:
    /// Total elapsed time, total completed parsing and downloading bytes and 
    /// total bytes read.
    /// Total elapsed time measures the time duration taken to completed a job when a job is accepted and started to be 
    /// processed until the point it is completed.
    /// </summary>
    [Serializable()]
    public partial class MainJobStatistics
    {
        #region Public Fields

        /// <summary>
        /// These counters are not reset by the constructor directly; resetDefaults, defined in
        /// another part of this partial class, sets them.
        /// </summary>
        public TimeSpan totalElapsedTime;
        public long totalCompletedParsingBytes;
        public long totalCompletedDownloadBytes;
        public long totalBytesRead;

        #endregion Public Fields

        #region Public Fields

        // Tag object
        public object tag = null;

        #endregion Public Fields

        #region Constructors

        public MainJobStatistics()
        {
            resetDefaults();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Increase the total parsed bytes.
        /// </summary>
        /// <param name="bytes"></param>
        public void addTotalCompletedParsingBytes(long bytes)
        {
                // Unlike the download counter, this add takes no lock, so concurrent callers can
                // lose updates.
                totalCompletedParsingBytes += bytes;
        }

        /// <summary>
        /// Increase the total downloaded bytes.
        /// </summary>
        /// <param name="bytes"></param>
        public void addTotalCompletedDownloadBytes(long bytes)
        {
            lock (this)
            {
                totalCompletedDownloadBytes += bytes;
            }
        }

        /// <summary>
        /// Increase the total elapsed time.
        /// </summary>
        /// <param name="timeSpan"></param>
        public void addTotalElapsedTime(TimeSpan timeSpan)
        {
            // TimeSpan is a value type, so the result of Add must be assigned back to take effect.
            totalElapsedTime = totalElapsedTime.Add(timeSpan);
        }

        #endregion Public Methods
    }
}
