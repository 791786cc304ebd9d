using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Model
{
	public partial class ApplicationContext
	{
		public ApplicationContext()
		{
			recentProjectHistory = new ArrayList(RECENT_PROJECT_HISTORY_SIZE);
			windowPosition = new Point(100, 100);
			windowSize = new Size(960, 640);
			windowState = FormWindowState.Normal;
			viewOptions = new ViewOptions();
			generalOptions = new GeneralOptions();
			myFavoritesOptions = new MyFavoritesOptions();
			proxyServerOptions = new ProxyServerOptions();
			memoryOptions = new MemoryOptions();
			preferences = new Velrinia.WebSpider.Preferences();
		}

		/// <summary>
		/// A deep copy, which the options dialog puts back on Cancel.
		/// </summary>
		public object Clone()
		{
			ApplicationContext ac = (ApplicationContext)MemberwiseClone();
			ac.recentProjectHistory = (ArrayList)recentProjectHistory.Clone();
			ac.viewOptions = (ViewOptions)viewOptions.Clone();
			ac.generalOptions = (GeneralOptions)generalOptions.Clone();
			ac.myFavoritesOptions = (MyFavoritesOptions)myFavoritesOptions.Clone();
			ac.proxyServerOptions = (ProxyServerOptions)proxyServerOptions.Clone();
			ac.memoryOptions = (MemoryOptions)memoryOptions.Clone();
			ac.preferences = (Velrinia.WebSpider.Preferences)preferences.Clone();
			return ac;
		}
	}

	/// <summary>
	/// Which parts of the main window are shown.
	/// </summary>
	[Serializable]
	public class ViewOptions : ICloneable
	{
		public bool toolbarVisible = true;
		public bool linkStructureTreeVisible = true;
		public bool contentPanelVisible = true;
		public bool statusBarVisible = true;
		public bool minimizedToSystemTray = false;

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	[Serializable]
	public class GeneralOptions : ICloneable
	{
		public bool autoRunOpenedProject = false;
		public bool autoExitProgramOnCompletion = false;
		public bool autoShutdownSystemOnCompletion = false;
		public bool autoSaveProject = false;
		/// <summary>
		/// At least 1: it becomes the autosave timer's interval.
		/// </summary>
		public uint autoSaveProjectMinutes = 10;
		public bool recentProjectHistoryEnabled = true;

		public object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// The proxy server that the parser's and downloaders' requests go through when enabled.
	/// </summary>
	[Serializable]
	public class ProxyServerOptions : ICloneable, Velrinia.WebSpider.IProxyServerContext
	{
		public bool proxyServerEnabled = false;
		public string address = "";
		public int port = 8080;
		/// <summary>
		/// Null when the proxy asks for no user name.
		/// </summary>
		public Velrinia.WebSpider.Authentication authentication = null;

		public bool isEnabled()
		{
			return proxyServerEnabled;
		}

		public string getAddress()
		{
			return address;
		}

		public int getPort()
		{
			return port;
		}

		public Velrinia.WebSpider.Authentication getAuthentication()
		{
			return authentication;
		}

		public object Clone()
		{
			ProxyServerOptions pso = (ProxyServerOptions)MemberwiseClone();
			if (authentication != null)
				pso.authentication = (Velrinia.WebSpider.Authentication)authentication.Clone();
			return pso;
		}
	}

	[Serializable]
	public class MemoryOptions : ICloneable
	{
		/// <summary>
		/// A running project is paused when the save disk's free space falls below this.
		/// </summary>
		public ulong freeDiskSpaceLimitBytes = 10 * 1048576;

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
