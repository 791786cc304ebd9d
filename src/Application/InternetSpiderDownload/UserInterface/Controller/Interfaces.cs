using System;
using Velrinia.WebSpider;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.Controller
{
	/// <summary>
	/// Handles the clicks of a menu or toolbar; sender is the item clicked.
	/// </summary>
	public interface IActionListener
	{
		void actionPerformed(object sender, EventArgs args);
	}

	/// <summary>
	/// A part of the window that follows the current project and its controllers.
	/// </summary>
	public interface IContextUpdater
	{
		void updateContexts(ProjectContext projectContext, ParsingController pc, DownloadController dc);
	}
}
