/*
 * Keeps the user's settings (window placement, option groups and spider preferences) in one
 * serializable object, along with a short list of recently opened project paths kept newest first.
 * The spider reads its proxy settings from this object through the context interface.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Model
{
    [Serializable]
	public partial class ApplicationContext : ICloneable, Velrinia.WebSpider.IWebSpiderContext
	{
		public const string FILE_PATH = "configuration.bin";
		
		public const int RECENT_PROJECT_HISTORY_SIZE = 4;
		protected ArrayList recentProjectHistory;

		public Point windowPosition;
		public Size windowSize;
		public FormWindowState windowState;

        public ViewOptions viewOptions;
        public GeneralOptions generalOptions;
        public MyFavoritesOptions myFavoritesOptions;
        public ProxyServerOptions proxyServerOptions;
        public MemoryOptions memoryOptions;

        public Velrinia.WebSpider.Preferences preferences;

		public void addRecentProject(string projectPath)
		{
			// Turning history off only stops new entries; entries already stored can still be
			// read.
			if (!generalOptions.recentProjectHistoryEnabled)
				return;

			// Only a repeat of the newest entry is skipped, so a path further down the list is
			// added again and can then appear twice.
			if (recentProjectHistory.Count > 0 && projectPath.Equals(recentProjectHistory[0]))
				return;

			recentProjectHistory.Insert(0, projectPath);

			// Example: with four entries, inserting gives five, so removeCount is 1 and the oldest
			// entry at index 4 is dropped.
			int removeCount = recentProjectHistory.Count - RECENT_PROJECT_HISTORY_SIZE;
			if (removeCount > 0)
				recentProjectHistory.RemoveRange(RECENT_PROJECT_HISTORY_SIZE, removeCount);
		}

		public string getRecentProject(int index)
		{
			// An index out of range returns null instead of throwing.
			if (index < 0 || index >= recentProjectHistory.Count)
				return null;
			else
				return (string)recentProjectHistory[index];
		}

		public int getRecentProjectCount()
		{
			return recentProjectHistory.Count;
		}

		public void clearRecentProjectHistory()
		{
			recentProjectHistory.Clear();
		}

		#region IWebSpiderContext Interface
		public Velrinia.WebSpider.IProxyServerContext getProxyServerContext()
		{
			return proxyServerOptions;
		}
		#endregion
	}
}
