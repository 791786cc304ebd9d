/*
 * Builds the main menu bar and keeps its enabled, checked and label states in line with the
 * application and project contexts. The constructor first creates the menu tree, then refreshes
 * states, then attaches one action object per top-level menu to the Click event of every item
 * below it. updateContexts is the refresh point: it rereads the application's recent-project list
 * and view options, then the working project's modified flag and run state, to set which items can
 * be used. Top-level menus are located by position, so the index constants must match the order
 * used when the tree is built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Controller;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
    /// <summary>
    /// Implementing IContextUpdater lets this menu be refreshed through the same updateContexts
    /// call as other views.
    /// </summary>
    public class MenuBarView : MainMenu, IContextUpdater
	{
		/// <summary>
		/// These positions must match the AddRange order in InitializeComponent; addActionListener
		/// looks up MenuItems[index], so a mismatch would attach the wrong actions or go out of
		/// range.
		/// </summary>
		public const int FILE_INDEX = 0;
		public const int EDIT_INDEX = 1;
		public const int PROJECT_INDEX = 2;
		public const int VIEW_INDEX = 3;
		public const int HELP_INDEX = 4;
		public const int REGISTRATION_INDEX = 5;

        protected InternetSpiderDownload mainApplication;

		protected FileActions fileActions;
		protected EditActions editActions;
		protected ProjectActions projectActions;
		protected ViewActions viewActions;
		protected HelpActions helpAcitons;
        protected RegistrationActions registrationActions;

        /// <summary>
        /// The order matters: InitializeComponent must create the items before initView sets their
        /// states and before addActionListeners walks the MenuItems collections.
        /// </summary>
        public MenuBarView(InternetSpiderDownload mainApplication)
        {
            this.mainApplication = mainApplication;

            InitializeComponent();

            initView();

            addActionListeners();
        }

		public FileActions getFileActions()
		{
			return fileActions;
		}

        public EditActions getEditActions()
        {
            return editActions;
        }

		public ProjectActions getProjectActions()
		{
			return projectActions;
		}

		public ViewActions getViewActions()
		{
			return viewActions;
		}

        public HelpActions getHelpActions()
        {
            return helpAcitons;
        }

        public RegistrationActions getRegistrationActions()
        {
            return registrationActions;
        }

        protected void initView()
        {
            // The arguments are ignored; updateContexts reads everything from mainApplication.
            updateContexts(null, null, null);
        }

        // update application context states
        protected void updateViewWithApplicationContext()
        {

            Model.ApplicationContext ac = mainApplication.getApplicationContext();
            // With no application context, the view options and recent-project entries keep their
            // designer defaults.
            if (ac == null)
            {
                return;
            }

            // view options
            menuItemToolbar.Checked = ac.viewOptions.toolbarVisible;
            menuItemLinkStructureTree.Checked = ac.viewOptions.linkStructureTreeVisible;
            menuItemStatusBar.Checked = ac.viewOptions.statusBarVisible;
            menuItemMinimizeToSystemTray.Checked = ac.viewOptions.minimizedToSystemTray;

            // recent projects
            if (!ac.generalOptions.recentProjectHistoryEnabled)
            {
                menuItemRecentProjects.Enabled = false;
            }

            // Only four slots exist, so at most the first four recent projects are shown.
            System.Windows.Forms.MenuItem[] recentProjectMenus =
                new MenuItem[]{menuItemProjectPath1,
								  menuItemProjectPath2,
								  menuItemProjectPath3,
								  menuItemProjectPath4,};

            // update number of projects in the recent list; with history turned off, Recent
            // Projects stays disabled even while the list still holds projects.
            if (ac.getRecentProjectCount() == 0)
            {
                menuItemRecentProjects.Enabled = false;
            }
            else if (ac.generalOptions.recentProjectHistoryEnabled)
            {
                menuItemRecentProjects.Enabled = true;
            }


            // For example, with two recent paths A and B, slots 1–2 read "&1 A" and "&2 B" and are
            // enabled, while slots 3–4 read "&3 Empty" and "&4 Empty" and are disabled; the "&"
            // makes the digit the menu shortcut key.
            for (int i = 0; i < recentProjectMenus.Length; i++)
            {
                string path = ac.getRecentProject(i);
                if (path == null)
                {
                    recentProjectMenus[i].Enabled = false;
                    recentProjectMenus[i].Text = "&" + (i + 1) + " Empty";
                }
                else
                {
                    recentProjectMenus[i].Enabled = true;
                    recentProjectMenus[i].Text = "&" + (i + 1) + " " + path;
                }
            }
        }


        // update project context states
        protected void updateViewWithProjectContext()
        {
            // working project
            if (!mainApplication.isWorkingProjectExisted())
            {
                // Returning here leaves Run, Pause and Stop unchanged, but they cannot be reached
                // because the whole Project menu is disabled.
                this.menuItemProject.Enabled = false;
                this.menuItemCloseProject.Enabled = false;
                this.menuItemSaveProject.Enabled = false;
                this.menuItemSaveProjectAs.Enabled = false;
                return;
            }
            else
            {
                this.menuItemProject.Enabled = true;
                this.menuItemCloseProject.Enabled = true;
                this.menuItemSaveProjectAs.Enabled = true;
            }


            // project context
            ProjectContext projectContext = mainApplication.getProjectContext();
            // Save is offered only for unsaved changes, while Save As stays enabled whenever a
            // project exists.
            if (projectContext.isModified)
            {
                this.menuItemSaveProject.Enabled = true;
            }
            else
            {
                this.menuItemSaveProject.Enabled = false;
            }

            // A state not listed in the switch leaves the three items as they were.
            switch (projectContext.currentState)
            {
                case ProjectContext.UNSTARTED:
                case ProjectContext.COMPLETED:
                    menuItemRun.Enabled = true;
                    menuItemPause.Enabled = false;
                    menuItemStop.Enabled = false;
                    break;
                case ProjectContext.RUNNING:
                    menuItemRun.Enabled = false;
                    menuItemPause.Enabled = true;
                    menuItemStop.Enabled = true;
                    break;
                // A suspended project can resume with Run or end with Stop, but cannot be paused
                // again.
                case ProjectContext.SUSPENDED:
                    menuItemRun.Enabled = true;
                    menuItemPause.Enabled = false;
                    menuItemStop.Enabled = true;
                    break;
                case ProjectContext.STOPPED:
                    menuItemRun.Enabled = true;
                    menuItemPause.Enabled = false;
                    menuItemStop.Enabled = false;
                    break;
            }

        }



        public ProjectContext getProjectContext()
        {
            return mainApplication.getProjectContext();
        }

        /// <summary>
        /// All three parameters are ignored; each refresh rereads state from mainApplication.
        /// </summary>
        public void updateContexts(ProjectContext projectContext, ParsingController pc, DownloadController dc)
        {
            updateViewWithApplicationContext();
            updateViewWithProjectContext();
        }


        protected void addActionListeners()
        {
            // Each action object is stored in its field during the call, so the getters return the
            // same instance that handles the clicks.
            addActionListener(FILE_INDEX, fileActions = new FileActions(mainApplication));
            addActionListener(EDIT_INDEX, editActions = new EditActions(mainApplication));
            addActionListener(PROJECT_INDEX, projectActions = new ProjectActions(mainApplication));
            addActionListener(VIEW_INDEX, viewActions = new ViewActions(mainApplication));
            addActionListener(HELP_INDEX, helpAcitons = new HelpActions(mainApplication));
            addActionListener(REGISTRATION_INDEX, registrationActions = new RegistrationActions(mainApplication));
        }

		// Add an action listener to a menu and its submenu
		protected void addActionListener(int menuIndex, IActionListener actionListener)
		{
			// One delegate serves every item in the category, so the listener receives clicks from
			// all of them, separators and parent items such as Recent Projects included, and must
			// tell them apart by the sender.
			EventHandler actionPerformed = new EventHandler(actionListener.actionPerformed);

			MenuItem menuCategory = MenuItems[menuIndex];

			// For all sub menus of the given category
			foreach (MenuItem eachMenu in menuCategory.MenuItems)
			{
				// attach to the menu item
				eachMenu.Click += actionPerformed;

				// For all secondary level menu of the sub menu
				foreach (MenuItem eachSecondaryMenu in eachMenu.MenuItems)
				{
					// Only two levels are walked; items nested deeper than the second level would
					// get no handler.
					eachSecondaryMenu.Click += actionPerformed;
				}
			}
		}
		#region Generated code
		/// <summary>
		/// Public items can be read or toggled by other classes; the private ones are "-"
		/// separators.
		/// </summary>
		public MenuItem menuItemFile;
		public MenuItem menuItemNewWindow;
		public MenuItem menuItemNewProject;
		public MenuItem menuItemOpenProject;
		public MenuItem menuItemCloseProject;
		private MenuItem menuItem6;
		public MenuItem menuItemSaveProject;
		public MenuItem menuItemSaveProjectAs;
		public MenuItem menuItemProjectPathSeperator;
		private MenuItem menuItem14;
		public MenuItem menuItemExit;
		public MenuItem menuItemEdit;
		public MenuItem menuItemFavorites;
		public MenuItem menuItemProxy;
		public MenuItem menuItemMemoryLimit;
		private MenuItem menuItem20;
		public MenuItem menuItemOptions;
		public MenuItem menuItemProject;
		public MenuItem menuItemRun;
		public MenuItem menuItemStop;
		private MenuItem menuItem27;
		public MenuItem menuItemRestart;
		public MenuItem menuItemRestartAll;
		private MenuItem menuItem30;
		public MenuItem menuItemPageQueued;
		public MenuItem menuItemDownloadQueued;
		private MenuItem menuItem33;
		public MenuItem menuItemProperties;
		public MenuItem menuItemView;
		public MenuItem menuItemToolbar;
		public MenuItem menuItemLinkStructureTree;
		public MenuItem menuItemStatusBar;
		private MenuItem menuItem40;
		public MenuItem menuItemMinimizeToSystemTray;
		public MenuItem menuItemHelp;
		public MenuItem menuItemHelpTopics;
		private MenuItem menuItem46;
		public MenuItem menuItemWeb;
		private MenuItem menuItem48;
		public MenuItem menuItemAbout;
		public MenuItem menuItemTellaFriend;
		public MenuItem menuItemPause;
		public MenuItem menuItemRecentProjects;
		public MenuItem menuItemProjectPath1;
		public MenuItem menuItemProjectPath2;
		public MenuItem menuItemProjectPath3;
		public MenuItem menuItemProjectPath4;
		private MenuItem menuItem1;
		public MenuItem menuItemRegistration;
		public MenuItem menuItemOrderOnline;
		public MenuItem menuItemRegister;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemNewWindow = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemNewProject = new System.Windows.Forms.MenuItem();
            this.menuItemOpenProject = new System.Windows.Forms.MenuItem();
            this.menuItemCloseProject = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItemSaveProject = new System.Windows.Forms.MenuItem();
            this.menuItemSaveProjectAs = new System.Windows.Forms.MenuItem();
            this.menuItemProjectPathSeperator = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemFavorites = new System.Windows.Forms.MenuItem();
            this.menuItemProxy = new System.Windows.Forms.MenuItem();
            this.menuItemMemoryLimit = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.menuItemOptions = new System.Windows.Forms.MenuItem();
            this.menuItemProject = new System.Windows.Forms.MenuItem();
            this.menuItemRun = new System.Windows.Forms.MenuItem();
            this.menuItemPause = new System.Windows.Forms.MenuItem();
            this.menuItemStop = new System.Windows.Forms.MenuItem();
            this.menuItem27 = new System.Windows.Forms.MenuItem();
            this.menuItemRestart = new System.Windows.Forms.MenuItem();
            this.menuItemRestartAll = new System.Windows.Forms.MenuItem();
            this.menuItem30 = new System.Windows.Forms.MenuItem();
            this.menuItemPageQueued = new System.Windows.Forms.MenuItem();
            this.menuItemDownloadQueued = new System.Windows.Forms.MenuItem();
            this.menuItem33 = new System.Windows.Forms.MenuItem();
            this.menuItemProperties = new System.Windows.Forms.MenuItem();
            this.menuItemView = new System.Windows.Forms.MenuItem();
            this.menuItemToolbar = new System.Windows.Forms.MenuItem();
            this.menuItemLinkStructureTree = new System.Windows.Forms.MenuItem();
            this.menuItemStatusBar = new System.Windows.Forms.MenuItem();
            this.menuItem40 = new System.Windows.Forms.MenuItem();
            this.menuItemMinimizeToSystemTray = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemHelpTopics = new System.Windows.Forms.MenuItem();
            this.menuItem46 = new System.Windows.Forms.MenuItem();
            this.menuItemWeb = new System.Windows.Forms.MenuItem();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemTellaFriend = new System.Windows.Forms.MenuItem();
            this.menuItemRecentProjects = new System.Windows.Forms.MenuItem();
            this.menuItemProjectPath1 = new System.Windows.Forms.MenuItem();
            this.menuItemProjectPath2 = new System.Windows.Forms.MenuItem();
            this.menuItemProjectPath3 = new System.Windows.Forms.MenuItem();
            this.menuItemProjectPath4 = new System.Windows.Forms.MenuItem();
            this.menuItemRegistration = new System.Windows.Forms.MenuItem();
            this.menuItemOrderOnline = new System.Windows.Forms.MenuItem();
            this.menuItemRegister = new System.Windows.Forms.MenuItem();
            // 
            // menuItemFile
            // 
            this.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemProject,
            this.menuItemView,
            this.menuItemHelp,
            this.menuItemRegistration});
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNewWindow,
            this.menuItem1,
            this.menuItemNewProject,
            this.menuItemOpenProject,
            this.menuItemCloseProject,
            this.menuItem6,
            this.menuItemSaveProject,
            this.menuItemSaveProjectAs,
            this.menuItemProjectPathSeperator,
            this.menuItemRecentProjects,
            this.menuItem14,
            this.menuItemExit});
            this.menuItemFile.Text = "&File";
            // 
            // menuItemNewWindow
            // 
            this.menuItemNewWindow.Index = 0;
            this.menuItemNewWindow.Text = "New &Window...";
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // menuItemNewProject
            // 
            this.menuItemNewProject.Index = 2;
            this.menuItemNewProject.Text = "&New Project...";
            // 
            // menuItemOpenProject
            // 
            this.menuItemOpenProject.Index = 3;
            this.menuItemOpenProject.Text = "&Open Project...";
            // 
            // menuItemCloseProject
            // 
            this.menuItemCloseProject.Index = 4;
            this.menuItemCloseProject.Text = "&Close Project";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 5;
            this.menuItem6.Text = "-";
            // 
            // menuItemSaveProject
            // 
            this.menuItemSaveProject.Index = 6;
            this.menuItemSaveProject.Text = "&Save Project";
            // 
            // menuItemSaveProjectAs
            // 
            this.menuItemSaveProjectAs.Index = 7;
            this.menuItemSaveProjectAs.Text = "Save Project &As...";
            // 
            // menuItemProjectPathSeperator
            // 
            this.menuItemProjectPathSeperator.Index = 8;
            this.menuItemProjectPathSeperator.Text = "-";
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 10;
            this.menuItem14.Text = "-";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 11;
            this.menuItemExit.Text = "E&xit";
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Index = 1;
            this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFavorites,
            this.menuItemProxy,
            this.menuItemMemoryLimit,
            this.menuItem20,
            this.menuItemOptions});
            this.menuItemEdit.Text = "&Edit";
            // 
            // menuItemFavorites
            // 
            this.menuItemFavorites.Index = 0;
            this.menuItemFavorites.Text = "My &Favorites...";
            // 
            // menuItemProxy
            // 
            this.menuItemProxy.Index = 1;
            this.menuItemProxy.Text = "&Proxy Server...";
            // 
            // menuItemMemoryLimit
            // 
            this.menuItemMemoryLimit.Index = 2;
            this.menuItemMemoryLimit.Text = "&Memory...";
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 3;
            this.menuItem20.Text = "-";
            // 
            // menuItemOptions
            // 
            this.menuItemOptions.Index = 4;
            this.menuItemOptions.Text = "&Options...";
            // 
            // menuItemProject
            // 
            this.menuItemProject.Index = 2;
            this.menuItemProject.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemRun,
            this.menuItemPause,
            this.menuItemStop,
            this.menuItem27,
            this.menuItemRestart,
            this.menuItemRestartAll,
            this.menuItem30,
            this.menuItemPageQueued,
            this.menuItemDownloadQueued,
            this.menuItem33,
            this.menuItemProperties});
            this.menuItemProject.Text = "&Project";
            // 
            // menuItemRun
            // 
            this.menuItemRun.Index = 0;
            this.menuItemRun.Text = "&Run";
            // 
            // menuItemPause
            // 
            this.menuItemPause.Index = 1;
            this.menuItemPause.Text = "P&ause";
            // 
            // menuItemStop
            // 
            this.menuItemStop.Index = 2;
            this.menuItemStop.Text = "&Stop";
            // 
            // menuItem27
            // 
            this.menuItem27.Index = 3;
            this.menuItem27.Text = "-";
            // 
            // menuItemRestart
            // 
            this.menuItemRestart.Index = 4;
            this.menuItemRestart.Text = "Restar&t";
            // 
            // menuItemRestartAll
            // 
            this.menuItemRestartAll.Index = 5;
            this.menuItemRestartAll.Text = "Restart A&ll";
            // 
            // menuItem30
            // 
            this.menuItem30.Index = 6;
            this.menuItem30.Text = "-";
            // 
            // menuItemPageQueued
            // 
            this.menuItemPageQueued.Index = 7;
            this.menuItemPageQueued.Text = "Page &Queued...";
            // 
            // menuItemDownloadQueued
            // 
            this.menuItemDownloadQueued.Index = 8;
            this.menuItemDownloadQueued.Text = "&Download Queued...";
            // 
            // menuItem33
            // 
            this.menuItem33.Index = 9;
            this.menuItem33.Text = "-";
            // 
            // menuItemProperties
            // 
            this.menuItemProperties.Index = 10;
            this.menuItemProperties.Text = "&Properties...";
            // 
            // menuItemView
            // 
            this.menuItemView.Index = 3;
            this.menuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemToolbar,
            this.menuItemLinkStructureTree,
            this.menuItemStatusBar,
            this.menuItem40,
            this.menuItemMinimizeToSystemTray});
            this.menuItemView.Text = "&View";
            // 
            // menuItemToolbar
            // 
            this.menuItemToolbar.Checked = true;
            this.menuItemToolbar.Index = 0;
            this.menuItemToolbar.Text = "&Toolbar";
            // 
            // menuItemLinkStructureTree
            // 
            this.menuItemLinkStructureTree.Checked = true;
            this.menuItemLinkStructureTree.Index = 1;
            this.menuItemLinkStructureTree.Text = "&Link Structure Tree";
            // 
            // menuItemStatusBar
            // 
            this.menuItemStatusBar.Checked = true;
            this.menuItemStatusBar.Index = 2;
            this.menuItemStatusBar.Text = "&Status Bar";
            // 
            // menuItem40
            // 
            this.menuItem40.Index = 3;
            this.menuItem40.Text = "-";
            // 
            // menuItemMinimizeToSystemTray
            // 
            this.menuItemMinimizeToSystemTray.Index = 4;
            this.menuItemMinimizeToSystemTray.Text = "&Minimize to System Tray";
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 4;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHelpTopics,
            this.menuItem46,
            this.menuItemWeb,
            this.menuItem48,
            this.menuItemAbout,
            this.menuItemTellaFriend});
            this.menuItemHelp.Text = "&Help";
            // 
            // menuItemHelpTopics
            // 
            this.menuItemHelpTopics.Index = 0;
            this.menuItemHelpTopics.Text = "&Help...";
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 1;
            this.menuItem46.Text = "-";
            // 
            // menuItemWeb
            // 
            this.menuItemWeb.Index = 2;
            this.menuItemWeb.Text = "Internet Spider Download on the &Web";
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 3;
            this.menuItem48.Text = "-";
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = 4;
            this.menuItemAbout.Text = "&About...";
            // 
            // menuItemTellaFriend
            // 
            this.menuItemTellaFriend.Index = 5;
            this.menuItemTellaFriend.Text = "&Tell a Friend...";
            // 
            // menuItemRecentProjects
            // 
            this.menuItemRecentProjects.Index = 9;
            this.menuItemRecentProjects.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemProjectPath1,
            this.menuItemProjectPath2,
            this.menuItemProjectPath3,
            this.menuItemProjectPath4});
            this.menuItemRecentProjects.Text = "&Recent Projects";
            // 
            // menuItemProjectPath1
            // 
            this.menuItemProjectPath1.Index = 0;
            this.menuItemProjectPath1.Text = "&1 Empty";
            // 
            // menuItemProjectPath2
            // 
            this.menuItemProjectPath2.Index = 1;
            this.menuItemProjectPath2.Text = "&2 Empty";
            // 
            // menuItemProjectPath3
            // 
            this.menuItemProjectPath3.Index = 2;
            this.menuItemProjectPath3.Text = "&3 Empty";
            // 
            // menuItemProjectPath4
            // 
            this.menuItemProjectPath4.Index = 3;
            this.menuItemProjectPath4.Text = "&4 Empty";
            // 
            // menuItemRegistration
            // 
            this.menuItemRegistration.Index = 5;
            this.menuItemRegistration.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemOrderOnline,
            this.menuItemRegister});
            this.menuItemRegistration.Text = "&Registration";
            // 
            // menuItemOrderOnline
            // 
            this.menuItemOrderOnline.Index = 0;
            this.menuItemOrderOnline.Text = "&Order Online...";
            // 
            // menuItemRegister
            // 
            this.menuItemRegister.Index = 1;
            this.menuItemRegister.Text = "&Register...";

		}
		#endregion
	}
}
