/*
 * Builds the main window's flat toolbar of fourteen command buttons and keeps their enabled states
 * in line with the current project. The constructor takes each button's image from the
 * application's toolbar image list by the button's position, wires clicks, and sets the starting
 * states. A click is routed to one of three action listeners on the menu bar view, chosen by which
 * group the button belongs to. updateContexts reads the application's project context and enables
 * buttons by whether a project is open, whether it is modified, and its run state.
 */
using System;
using System.Windows.Forms;

using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Controller;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// The main window's toolbar. Each button hands itself as sender to the controller of its menu
	/// twin, and is enabled as that menu item is.
	/// </summary>
	public class ToolBarView : ToolBar, IContextUpdater
	{
		protected InternetSpiderDownload mainApplication;

		public ToolBarButton toolBarButtonNew = new ToolBarButton("New");
		public ToolBarButton toolBarButtonOpen = new ToolBarButton("Open");
		public ToolBarButton toolBarButtonClose = new ToolBarButton("Close");
		public ToolBarButton toolBarButtonSave = new ToolBarButton("Save");
		public ToolBarButton toolBarButtonSaveAs = new ToolBarButton("Save As");
		public ToolBarButton toolBarButtonRun = new ToolBarButton("Run");
		public ToolBarButton toolBarButtonPause = new ToolBarButton("Pause");
		public ToolBarButton toolBarButtonStop = new ToolBarButton("Stop");
		public ToolBarButton toolBarButtonRestart = new ToolBarButton("Restart");
		public ToolBarButton toolBarButtonRestartAll = new ToolBarButton("Restart All");
		public ToolBarButton toolBarButtonPages = new ToolBarButton("Pages");
		public ToolBarButton toolBarButtonDownloads = new ToolBarButton("Downloads");
		public ToolBarButton toolBarButtonProperties = new ToolBarButton("Properties");
		public ToolBarButton toolBarButtonOptions = new ToolBarButton("Options");

		public ToolBarView(InternetSpiderDownload mainApplication)
		{
			this.mainApplication = mainApplication;
			// This order fixes each button's ImageIndex, so it must match the order of images in
			// the toolbar image list; for example, Run is sixth and gets image 5.
			ToolBarButton[] buttons = new ToolBarButton[] {
				toolBarButtonNew, toolBarButtonOpen, toolBarButtonClose, toolBarButtonSave, toolBarButtonSaveAs,
				toolBarButtonRun, toolBarButtonPause, toolBarButtonStop, toolBarButtonRestart, toolBarButtonRestartAll,
				toolBarButtonPages, toolBarButtonDownloads, toolBarButtonProperties, toolBarButtonOptions};
			ImageList = mainApplication.getToolBarImageList();
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].ImageIndex = i;
				buttons[i].ToolTipText = buttons[i].Text;
			}
			Appearance = ToolBarAppearance.Flat;
			ButtonSize = new System.Drawing.Size(60, 40);
			// Separators are added only here, after the image indexes are set, so they take no
			// image slot and do not shift the indexes of the buttons after them.
			Buttons.AddRange(new ToolBarButton[] {
				toolBarButtonNew, toolBarButtonOpen, toolBarButtonClose, newSeparator(), toolBarButtonSave, toolBarButtonSaveAs, newSeparator(),
				toolBarButtonRun, toolBarButtonPause, toolBarButtonStop, newSeparator(), toolBarButtonRestart, toolBarButtonRestartAll, newSeparator(),
				toolBarButtonPages, toolBarButtonDownloads, newSeparator(), toolBarButtonProperties, toolBarButtonOptions});
			ButtonClick += new ToolBarButtonClickEventHandler(onButtonClick);
			// The first update runs before any project event, so the buttons start out matching
			// whatever project the application holds at construction.
			updateContexts(null, null, null);
		}

		protected static ToolBarButton newSeparator()
		{
			ToolBarButton separator = new ToolBarButton();
			separator.Style = ToolBarButtonStyle.Separator;
			return separator;
		}

		protected void onButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			MenuBarView menuBarView = mainApplication.getMenuBarView();
			ToolBarButton b = e.Button;
			IActionListener listener;
			// Any button other than the five file buttons and Options goes to the project actions,
			// so a new button outside the project group needs its own branch here.
			if (b == toolBarButtonNew || b == toolBarButtonOpen || b == toolBarButtonClose || b == toolBarButtonSave || b == toolBarButtonSaveAs)
				listener = menuBarView.getFileActions();
			else if (b == toolBarButtonOptions)
				listener = menuBarView.getEditActions();
			else
				listener = menuBarView.getProjectActions();
			listener.actionPerformed(b, e);
		}

		/// <summary>
		/// The parameters are unused; the states follow MenuBarView's for the same project.
		/// </summary>
		public void updateContexts(ProjectContext cc, ParsingController pc, DownloadController dc)
		{
			// The state comes from the application, not from the arguments, so calls with nulls
			// still give the right result.
			ProjectContext projectContext = mainApplication.getProjectContext();
			bool hasProject = projectContext != null;
			toolBarButtonClose.Enabled = toolBarButtonSaveAs.Enabled = hasProject;
			// The && short-circuit keeps projectContext.isModified from being read when there is
			// no project.
			toolBarButtonSave.Enabled = hasProject && projectContext.isModified;
			toolBarButtonRestart.Enabled = toolBarButtonRestartAll.Enabled = toolBarButtonPages.Enabled
				= toolBarButtonDownloads.Enabled = toolBarButtonProperties.Enabled = hasProject;
			// The early return is needed because the switch below dereferences projectContext.
			if (!hasProject)
			{
				toolBarButtonRun.Enabled = toolBarButtonPause.Enabled = toolBarButtonStop.Enabled = false;
				return;
			}
			// A state not listed here leaves Run, Pause and Stop as the previous call set them.
			switch (projectContext.currentState)
			{
				case ProjectContext.UNSTARTED:
				case ProjectContext.COMPLETED:
				case ProjectContext.STOPPED:
					toolBarButtonRun.Enabled = true;
					toolBarButtonPause.Enabled = false;
					toolBarButtonStop.Enabled = false;
					break;
				case ProjectContext.RUNNING:
					toolBarButtonRun.Enabled = false;
					toolBarButtonPause.Enabled = true;
					toolBarButtonStop.Enabled = true;
					break;
				// While suspended, Run resumes the project and Stop stays available, but Pause is
				// off because the project is already paused.
				case ProjectContext.SUSPENDED:
					toolBarButtonRun.Enabled = true;
					toolBarButtonPause.Enabled = false;
					toolBarButtonStop.Enabled = true;
					break;
			}
		}
	}
}
