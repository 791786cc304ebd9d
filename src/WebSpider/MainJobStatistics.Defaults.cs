using System;

namespace Velrinia.WebSpider
{
    public partial class MainJobStatistics
    {
        /// <summary>
        /// Sets every counter back to zero.
        /// </summary>
        public void resetDefaults()
        {
            totalElapsedTime = TimeSpan.Zero;
            totalCompletedParsingBytes = 0;
            totalCompletedDownloadBytes = 0;
            totalBytesRead = 0;
        }
    }
}
