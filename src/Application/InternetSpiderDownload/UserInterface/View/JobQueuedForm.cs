/*
 * Shows a dialog listing one project's spider jobs, either page-parsing or download jobs depending
 * on the job type passed to the constructor, split across Pending, Completed and Failed tabs. The
 * pending list is filled during construction. The completed and failed lists are built the first
 * time their tab is selected, and refresh reloads the visible list on every tab change. Toolbar
 * buttons and the shared context menu call the same handlers, which act on the list view and
 * JobQueue of the selected tab. Browsing, editing and deleting hand jobs to the main application
 * object, and retrying passes them to RetryJob.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Velrinia.Utility.Windows;
using Velrinia.WebSpider;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Keeps the main application, the job type and the project context from the constructor; the
	/// load and selector methods read their queues from the project context.
	/// </summary>
	public class JobQueuedForm : System.Windows.Forms.Form
	{
		#region Constant Class Variable
		/// <summary>
		/// Prompt shown by the Delete handler; deleteListViewItems runs with DELETE_SELECTED only
		/// after a Yes answer.
		/// </summary>
		public const String MSG_DELETE_SELECTED_JOBS = "Are you sure to delete the selected job(s)?";
		public const String MSG_DELETE_ALL_JOBS = "Are you sure to delete all the jobs?";

		/// <summary>
		/// Values for jobType. For any other value, the load methods use parsing queues, while
		/// getSelectedJobQueue, retryJobs and the title use the download choice.
		/// </summary>
		public const int PAGE_JOB_TYPE = 0;
		public const int DOWNLOAD_JOB_TYPE = 1;

		/// <summary>
		/// Tab positions in tabControlJobQueued, matching the order the tab pages are added in
		/// InitializeComponent; each selector method compares SelectedIndex against them.
		/// </summary>
		public const int PENDING_TAB_PAGE_INDEX = 0;
		public const int COMPLETED_TAB_PAGE_INDEX = 1;
		public const int FAILED_TAB_PAGE_INDEX = 2;

		/// <summary>
		/// Subitem positions for the column order Depth, URL, Size, Description, which both the
		/// designer list and createListView use; the copy and edit handlers read or write cells by
		/// these indexes.
		/// </summary>
		public const int LISTVIEW_URL_COLUMN_INDEX = 1;
		public const int LISTVIEW_DESCRIPTION_COLUMN_INDEX = 3;

		/// <summary>
		/// Options for deleteListViewItems; any other value makes it return before it touches the
		/// list or a queue.
		/// </summary>
		public const int DELETE_SELECTED = 0;
		public const int DELETE_ALL = 1;
		#endregion

		private System.Windows.Forms.ListView listViewPending;
		private System.Windows.Forms.ColumnHeader columnHeaderURL;
		private System.Windows.Forms.ColumnHeader columnHeaderDepth;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panelCenter;
		private System.Windows.Forms.TabControl tabControlJobQueued;
		private System.Windows.Forms.TabPage tabJobPending;
		private System.Windows.Forms.TabPage tabJobCompleted;
		private System.Windows.Forms.TabPage tabJobFailed;
		private System.Windows.Forms.ListView listViewComplected;
		private System.Windows.Forms.ListView listViewFailed;
		/// <summary>
		/// Holds the six queues the dialog shows; the load methods return without loading anything
		/// while it is null.
		/// </summary>
		protected ProjectContext projectContext = null;
		/// <summary>
		/// Starts at -1 and is overwritten by the constructor with one of the job type constants.
		/// </summary>
		protected int jobType = -1;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.ColumnHeader columnHeaderSize;
		private System.Windows.Forms.ToolBarButton toolBarButtonBrowse;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep;
		private System.Windows.Forms.ToolBarButton toolBarButtonCopy;
		private System.Windows.Forms.ToolBarButton toolBarButtonEdit;
		private System.Windows.Forms.ToolBarButton toolBarButtonDelete;
		private System.Windows.Forms.ToolBarButton toolBarButtonDeleteAll;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep2;
		private System.Windows.Forms.ToolBarButton toolBarButtonRefresh;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep3;
		private System.Windows.Forms.ToolBarButton toolBarButtonProperties;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolBar toolbar;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep1;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep1a;
		private System.Windows.Forms.ToolBarButton toolBarButtonRetry;
		private System.Windows.Forms.ToolBarButton toolBarButtonRetryAll;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep2a;
		/// <summary>
		/// Supplies the icon, the browse call, the edit and delete delegates, and the project
		/// context whose currentState is switched around deletes.
		/// </summary>
		protected InternetSpiderDownload mainApp;

		#region Windows Form Designer generated code

		/// <summary>
		/// The fields are assigned before InitializeComponent so the loaders can use the context.
		/// The context menu is attached only to the pending list here; the completed and failed
		/// lists later reuse this same menu object.
		/// </summary>
		public JobQueuedForm(InternetSpiderDownload mainApp,
			int jobType,
			ProjectContext projectContext)
		{
			this.mainApp = mainApp;
			this.jobType = jobType;
			this.projectContext = projectContext;

			InitializeComponent();
		
			this.Icon = mainApp.Icon;

			addContextMenuToListView(listViewPending);

			if(jobType == PAGE_JOB_TYPE)
			{
				this.Text = "Page Queued";
			}
			else
			{
				this.Text = "Download Queued";
			}
			
			// Null marks the Completed and Failed lists as not yet built;
			// tabControlJobQueued_SelectedIndexChanged tests for null and creates them on first
			// selection.
			listViewComplected = null;
			listViewFailed = null;

			// Fills the pending list, then computes the toolbar states with nothing selected, so
			// the buttons that need a selection start disabled.
			loadPendingData();
			onListViewSelectedIndexChanged(null, null);

			WinXPControlStyle.apply(this.Controls);
		}
		
		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			// Components in the designer container are released only when disposing is true; the
			// base class then releases the form itself.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(JobQueuedForm));
            this.tabControlJobQueued = new System.Windows.Forms.TabControl();
            this.tabJobPending = new System.Windows.Forms.TabPage();
            this.listViewPending = new System.Windows.Forms.ListView();
            this.columnHeaderDepth = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderURL = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.tabJobCompleted = new System.Windows.Forms.TabPage();
            this.tabJobFailed = new System.Windows.Forms.TabPage();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.toolbar = new System.Windows.Forms.ToolBar();
            this.toolBarButtonBrowse = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSep = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonCopy = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSep1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonEdit = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSep1a = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDelete = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDeleteAll = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSep2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRetry = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRetryAll = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSep2a = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonRefresh = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSep3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonProperties = new System.Windows.Forms.ToolBarButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.tabControlJobQueued.SuspendLayout();
            this.tabJobPending.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlJobQueued
            // 
            this.tabControlJobQueued.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabJobPending,
            this.tabJobCompleted,
            this.tabJobFailed});
            this.tabControlJobQueued.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlJobQueued.ImageList = this.imageList;
            this.tabControlJobQueued.Name = "tabControlJobQueued";
            this.tabControlJobQueued.SelectedIndex = 0;
            this.tabControlJobQueued.Size = new System.Drawing.Size(760, 479);
            this.tabControlJobQueued.TabIndex = 0;
            this.tabControlJobQueued.SelectedIndexChanged += new System.EventHandler(this.tabControlJobQueued_SelectedIndexChanged);
            // 
            // tabJobPending
            // 
            this.tabJobPending.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listViewPending});
            this.tabJobPending.ImageIndex = 0;
            this.tabJobPending.Location = new System.Drawing.Point(4, 23);
            this.tabJobPending.Name = "tabJobPending";
            this.tabJobPending.Size = new System.Drawing.Size(752, 452);
            this.tabJobPending.TabIndex = 0;
            this.tabJobPending.Text = "Pending";
            // 
            // listViewPending
            // 
            this.listViewPending.AllowColumnReorder = true;
            this.listViewPending.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewPending.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDepth,
            this.columnHeaderURL,
            this.columnHeaderSize,
            this.columnHeaderDescription});
            this.listViewPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPending.FullRowSelect = true;
            this.listViewPending.GridLines = true;
            this.listViewPending.Name = "listViewPending";
            this.listViewPending.Size = new System.Drawing.Size(752, 452);
            this.listViewPending.TabIndex = 0;
            this.listViewPending.View = System.Windows.Forms.View.Details;
            this.listViewPending.SelectedIndexChanged += new System.EventHandler(this.onListViewSelectedIndexChanged);
            // 
            // columnHeaderDepth
            // 
            this.columnHeaderDepth.Text = "Depth";
            this.columnHeaderDepth.Width = 42;
            // 
            // columnHeaderURL
            // 
            this.columnHeaderURL.Text = "URL";
            this.columnHeaderURL.Width = 399;
            // 
            // columnHeaderSize
            // 
            this.columnHeaderSize.Text = "Size (Byte)";
            this.columnHeaderSize.Width = 62;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 248;
            // 
            // tabJobCompleted
            // 
            this.tabJobCompleted.ImageIndex = 1;
            this.tabJobCompleted.Location = new System.Drawing.Point(4, 23);
            this.tabJobCompleted.Name = "tabJobCompleted";
            this.tabJobCompleted.Size = new System.Drawing.Size(752, 452);
            this.tabJobCompleted.TabIndex = 1;
            this.tabJobCompleted.Text = "Completed";
            // 
            // tabJobFailed
            // 
            this.tabJobFailed.ImageIndex = 2;
            this.tabJobFailed.Location = new System.Drawing.Point(4, 23);
            this.tabJobFailed.Name = "tabJobFailed";
            this.tabJobFailed.Size = new System.Drawing.Size(752, 452);
            this.tabJobFailed.TabIndex = 2;
            this.tabJobFailed.Text = "Failed";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.toolbar,
            this.buttonOK});
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 479);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(760, 38);
            this.panelBottom.TabIndex = 1;
            // 
            // toolbar
            // 
            this.toolbar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonBrowse,
            this.toolBarButtonSep,
            this.toolBarButtonCopy,
            this.toolBarButtonSep1,
            this.toolBarButtonEdit,
            this.toolBarButtonSep1a,
            this.toolBarButtonDelete,
            this.toolBarButtonDeleteAll,
            this.toolBarButtonSep2,
            this.toolBarButtonRetry,
            this.toolBarButtonRetryAll,
            this.toolBarButtonSep2a,
            this.toolBarButtonRefresh,
            this.toolBarButtonSep3,
            this.toolBarButtonProperties});
            this.toolbar.Divider = false;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbar.DropDownArrows = true;
            this.toolbar.ImageList = this.imageList;
            this.toolbar.Location = new System.Drawing.Point(8, 6);
            this.toolbar.Name = "toolbar";
            this.toolbar.ShowToolTips = true;
            this.toolbar.Size = new System.Drawing.Size(660, 23);
            this.toolbar.TabIndex = 4;
            this.toolbar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolbar.Wrappable = false;
            this.toolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbar_ButtonClick);
            // 
            // toolBarButtonBrowse
            // 
            this.toolBarButtonBrowse.ImageIndex = 3;
            this.toolBarButtonBrowse.Text = "Browse";
            this.toolBarButtonBrowse.ToolTipText = "Browse URL";
            // 
            // toolBarButtonSep
            // 
            this.toolBarButtonSep.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonCopy
            // 
            this.toolBarButtonCopy.ImageIndex = 4;
            this.toolBarButtonCopy.Text = "Copy";
            this.toolBarButtonCopy.ToolTipText = "Copy URL(s) to clipboard";
            // 
            // toolBarButtonSep1
            // 
            this.toolBarButtonSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonEdit
            // 
            this.toolBarButtonEdit.ImageIndex = 5;
            this.toolBarButtonEdit.Text = "Edit";
            this.toolBarButtonEdit.ToolTipText = "Edit selected job";
            // 
            // toolBarButtonSep1a
            // 
            this.toolBarButtonSep1a.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonDelete
            // 
            this.toolBarButtonDelete.ImageIndex = 6;
            this.toolBarButtonDelete.Text = "Delete";
            this.toolBarButtonDelete.ToolTipText = "Delete selected job(s)";
            // 
            // toolBarButtonDeleteAll
            // 
            this.toolBarButtonDeleteAll.ImageIndex = 7;
            this.toolBarButtonDeleteAll.Text = "Delete All";
            this.toolBarButtonDeleteAll.ToolTipText = "Delete all jobs";
            // 
            // toolBarButtonSep2
            // 
            this.toolBarButtonSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonRetry
            // 
            this.toolBarButtonRetry.ImageIndex = 8;
            this.toolBarButtonRetry.Text = "Retry";
            this.toolBarButtonRetry.ToolTipText = "Retry selected job(s)";
            // 
            // toolBarButtonRetryAll
            // 
            this.toolBarButtonRetryAll.ImageIndex = 9;
            this.toolBarButtonRetryAll.Text = "Retry All";
            this.toolBarButtonRetryAll.ToolTipText = "Retry all jobs";
            // 
            // toolBarButtonSep2a
            // 
            this.toolBarButtonSep2a.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonRefresh
            // 
            this.toolBarButtonRefresh.ImageIndex = 10;
            this.toolBarButtonRefresh.Text = "Refresh";
            this.toolBarButtonRefresh.ToolTipText = "Refresh selected content";
            // 
            // toolBarButtonSep3
            // 
            this.toolBarButtonSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // toolBarButtonProperties
            // 
            this.toolBarButtonProperties.ImageIndex = 11;
            this.toolBarButtonProperties.Text = "Properties";
            this.toolBarButtonProperties.ToolTipText = "View properties of selected job";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.Location = new System.Drawing.Point(680, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "Close";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabControlJobQueued});
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(760, 479);
            this.panelCenter.TabIndex = 2;
            // 
            // JobQueuedForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 517);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelCenter,
            this.panelBottom});
            this.MinimumSize = new System.Drawing.Size(461, 0);
            this.Name = "JobQueuedForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tabControlJobQueued.ResumeLayout(false);
            this.tabJobPending.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion	
		
		/**
		 * Create a basic list view for job queued.
		 * */
		protected ListView createListView()
		{
			// Builds a list view with the same columns, widths and style as listViewPending, so
			// the URL and description column index constants also hold for the completed and
			// failed lists.
			ListView listView = new ListView();
			
			ColumnHeader columnHeaderURL = new ColumnHeader();
			ColumnHeader columnHeaderDepth = new ColumnHeader();
			ColumnHeader columnHeaderSize = new ColumnHeader();
			ColumnHeader columnHeaderDescription = new ColumnHeader();

			// The order of this array, not the order the headers were created, sets the subitem
			// positions: Depth 0, URL 1, Size 2, Description 3.
			listView.Columns.AddRange(new ColumnHeader[]
									  {
										  columnHeaderDepth,
										  columnHeaderURL,
										  columnHeaderSize,
										  columnHeaderDescription
									  });

			listView.BorderStyle = BorderStyle.FixedSingle;
			listView.AllowColumnReorder = true;
			listView.Dock = DockStyle.Fill;
			listView.FullRowSelect = true;
			listView.GridLines = true;
			listView.Name = "listView";
			listView.Size = new Size(424, 308);
			listView.TabIndex = 0;
			listView.View = System.Windows.Forms.View.Details;

			columnHeaderURL.Text = "URL";
			columnHeaderURL.Width = 399;
			columnHeaderDepth.Text = "Depth";
			columnHeaderDepth.Width = 42;
			columnHeaderDescription.Text = "Description";
			columnHeaderDescription.Width = 248;
			columnHeaderSize.Text = "Size (Byte)";
			columnHeaderSize.Width = 62;

			return listView;
		}
		
		/// <summary>
		/// Appends one row per job without clearing existing rows, so callers must clear first, as
		/// refresh does. A null queue or list view leaves everything unchanged. Each row's Tag
		/// holds the job object, which every action handler casts back.
		/// </summary>
		protected void loadDataToListView(JobQueue queue, ListView listView)
		{
			if(queue == null || listView == null)
			{
				return;
			}

			// BeginUpdate and EndUpdate stop the list from redrawing after each added row.
			listView.BeginUpdate();
			// Holding the queue's lock during enumeration keeps other code that locks the same
			// queue from changing it mid-loop.
			lock(queue)
			{
				foreach(JobType job in queue)
				{
					ListViewItem item = new ListViewItem(job.level.ToString());
					item.Tag = job;
					
					item.SubItems.Add(job.url);
					
					// A size of -1 is shown as an empty cell; every other value, including 0, is
					// shown as a number.
					if(job.size == -1)
					{
						item.SubItems.Add(String.Empty);
					}
					else
					{
						item.SubItems.Add(job.size.ToString());
					}
					
					item.SubItems.Add(job.description);
					listView.Items.Add(item);
				}
			}
			listView.EndUpdate();
		}

		/// <summary>
		/// Uses the pending parsing queue unless jobType is DOWNLOAD_JOB_TYPE. loadCompletedData
		/// and loadFailedData follow the same pattern for their own queues and lists.
		/// </summary>
		protected void loadPendingData()
		{
			if(projectContext == null)
			{
				return;
			}

			JobQueue queue = projectContext.pendingParsingJobQueue;

			if(jobType == DOWNLOAD_JOB_TYPE)
			{
				queue = projectContext.pendingDownloadJobQueue;
			}
			
			loadDataToListView(queue, listViewPending);
		}

		protected void loadCompletedData()
		{
			if(projectContext == null)
			{
				return;
			}
			JobQueue queue = projectContext.completedParsingJobs;

			if(jobType == DOWNLOAD_JOB_TYPE)
			{
				queue = projectContext.completedDownloadJobs;
			}

			loadDataToListView(queue, listViewComplected);
		}

		protected void loadFailedData()
		{
			if(projectContext == null)
			{
				return;
			}

			JobQueue queue = projectContext.failedParsingJobs;

			if(jobType == DOWNLOAD_JOB_TYPE)
			{
				queue = projectContext.failedDownloadJobs;
			}

			loadDataToListView(queue, listViewFailed);
		}
	
		/// <summary>
		/// Runs on every tab change, including a return to the pending tab.
		/// </summary>
		private void tabControlJobQueued_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int selectedIndex = tabControlJobQueued.SelectedIndex;
			if(selectedIndex != PENDING_TAB_PAGE_INDEX)
			{
				// Load list view for completed job and failed job when page is selected first time
				if(selectedIndex == COMPLETED_TAB_PAGE_INDEX)
				{
					// Once built, the list gets the shared selection handler so toolbar states
					// follow its selection. It also gets the pending list's context menu, so menu
					// actions reach it through getSelectedListView.
					if(listViewComplected == null)
					{
						listViewComplected = createListView();
						listViewComplected.SelectedIndexChanged += new EventHandler(onListViewSelectedIndexChanged);
						listViewComplected.ContextMenu = listViewPending.ContextMenu;
						tabJobCompleted.Controls.Add(listViewComplected);
						loadCompletedData();
					}
				}
				else if(selectedIndex == FAILED_TAB_PAGE_INDEX)
				{	
					if(listViewFailed == null)
					{
						listViewFailed = createListView();
						listViewFailed.SelectedIndexChanged += new EventHandler(onListViewSelectedIndexChanged);
						listViewFailed.ContextMenu = listViewPending.ContextMenu;
						tabJobFailed.Controls.Add(listViewFailed);
						loadFailedData();
					}
				}
			}
			
			// Reloads whichever list is now visible and resets the toolbar states, so a tab shows
			// the current queue contents each time it is selected.
			refresh();
		}
	
		/**
		 * Refresh the list view (collection of jobs)
		 * */
		public void refresh()
		{
			// refresh controls that is visible only
			int pageIndex = tabControlJobQueued.SelectedIndex;
			// Each branch clears the list before reloading, because loadDataToListView only
			// appends rows.
			if(pageIndex == PENDING_TAB_PAGE_INDEX)
			{
				listViewPending.Items.Clear();
				loadPendingData();
			}
			else if(pageIndex == COMPLETED_TAB_PAGE_INDEX)
			{
				listViewComplected.Items.Clear();
				loadCompletedData();
			}
			else if(pageIndex == FAILED_TAB_PAGE_INDEX)
			{
				listViewFailed.Items.Clear();
				loadFailedData();
			}
			// The reloaded list has no selection, so the toolbar states are set again.
			onListViewSelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Maps the current tab to its list view. Any index other than pending or completed gives
		/// listViewFailed, which stays null until that tab has been selected once.
		/// </summary>
		private ListView getSelectedListView()
		{
			int pageIndex = tabControlJobQueued.SelectedIndex;
			
			if(pageIndex == PENDING_TAB_PAGE_INDEX)
			{
				return listViewPending;
			}
			else if(pageIndex == COMPLETED_TAB_PAGE_INDEX)
			{
				return listViewComplected;
			}
			else 
			{
				return listViewFailed;
			}
		}

		/// <summary>
		/// Maps the current tab and jobType to one of the six queues. deleteListViewItems compares
		/// each job's queue with it, and getControlEnabledStates reads its jobStatus.
		/// </summary>
		private JobQueue getSelectedJobQueue()
		{
			int pageIndex = tabControlJobQueued.SelectedIndex;

			if(jobType == PAGE_JOB_TYPE)
			{
				if(pageIndex == PENDING_TAB_PAGE_INDEX)
				{
					return projectContext.pendingParsingJobQueue;
				}
				else if(pageIndex == COMPLETED_TAB_PAGE_INDEX)
				{
					return projectContext.completedParsingJobs;
				}
				else
				{
					return projectContext.failedParsingJobs;
				}
			}
			else 
			{
				if(pageIndex == PENDING_TAB_PAGE_INDEX)
				{
					return projectContext.pendingDownloadJobQueue;
				}
				else if(pageIndex == COMPLETED_TAB_PAGE_INDEX)
				{
					return projectContext.completedDownloadJobs;
				}
				else
				{
					return projectContext.failedDownloadJobs;
				}
			}
		}
		
		#region Part 1: Handle tool bar and context menu clicked
		/**
		 * Create a context menu for @param listView.
		 * Will add the following methods to its click event
		 * <li>browse</li>
		 * <li>edit</li>
		 * <li>properties</li>
		 * <li>copy</li>
		 * <li>delete</li> 
		 * <li>delete all</li>
		 * */
		protected void addContextMenuToListView(ListView listView)
		{
			// Each menu item calls the same handler as the toolbar button with the same label.
			MenuItem menuBrowse = new MenuItem("Browse", new EventHandler(onListViewBrowseClicked));
			MenuItem menuCopy = new MenuItem("Copy", new EventHandler(onListViewCopyClicked));
			MenuItem menuEdit = new MenuItem("Edit", new EventHandler(onListViewEditClicked));
			MenuItem menuProperties = new MenuItem("Properties", new EventHandler(onListViewPropertiesClicked));
			
			MenuItem menuDeleteAll = new MenuItem("Delete All", new EventHandler(onListViewDeleteAll_Click));
			MenuItem menuDelete = new MenuItem("Delete", new EventHandler(onListViewDelete_Click));
			MenuItem menuRefresh = new MenuItem("Refresh", new EventHandler(onListViewRefresh_Click));
			MenuItem menuRetry = new MenuItem("Retry", new EventHandler(onListViewRetry_Click));
			MenuItem menuRetryAll = new MenuItem("Retry All", new EventHandler(onListViewRetryAll_Click));

			// The fifteen entries, separators included, are in the same order as the toolbar
			// buttons, so index i of getControlEnabledStates applies to both. Adding or moving an
			// entry on one side needs the same change on the other side and in the state indexes.
			listView.ContextMenu = new ContextMenu(new MenuItem[]
													  { menuBrowse,
														new MenuItem("-"),
														menuCopy,
														new MenuItem("-"),
														menuEdit,
														new MenuItem("-"),
														menuDelete,
														menuDeleteAll,
														new MenuItem("-"),
														menuRetry,
														menuRetryAll,
														new MenuItem("-"),
														menuRefresh,
														new MenuItem("-"),
														menuProperties
													  }
				);
		
			// The menu's enabled states are recomputed each time it opens, because the same menu
			// is shared by all three lists.
			listView.ContextMenu.Popup += new EventHandler(this.onListViewContextMenuPopup);
		}
		
		protected void onListViewContextMenuPopup(object sender, EventArgs e)
		{
			// The sender is the menu itself, so its items are enabled from the selected tab's
			// states, whichever list opened it.
			MenuItem.MenuItemCollection items = (sender as ContextMenu).MenuItems;

			bool[] states = getControlEnabledStates();

			for(int i=0;  i < items.Count; i++)
			{
				items[i].Enabled = states[i];
			}
		}

		/// <summary>
		/// Starts with every entry enabled, then turns entries off by fixed position: 0 Browse, 2
		/// Copy, 4 Edit, 6 Delete, 7 Delete All, 9 Retry, 10 Retry All, 14 Properties. Separators
		/// and Refresh at 12 stay enabled.
		/// </summary>
		protected bool[] getControlEnabledStates()
		{
			// Must equal both the toolbar button count and the menu item count, 15 each, because
			// callers index states by their own positions.
			int total = 15;
			
			bool[] states = new bool[total];
						
			for(int i = 0 ; i < states.Length; i++)
			{
				states[i] = true;
			}

			ListView listView = getSelectedListView();

			bool selected = false;

			// selected is false when the current tab's queue has jobStatus 10; it is used only to
			// turn off Retry and Retry All.
			if(getSelectedJobQueue().jobStatus == 10)
			{
				selected = false;
			}
			else
			{
				selected = true;
			}
						

			// Example: a pending tab with 3 rows, none selected, and jobStatus other than 10.
			// Entries 0, 2, 4, 6, 9 and 14 are turned off, while 7 and 10 stay on.
			if(listView.SelectedItems.Count == 0)
			{
				states[0] = false;
				states[2] = false;
				states[4] = false;
				states[6] = false;
				states[9] = false;// retry
				states[14] = false; // properties
			}
			else
			{
				if(!selected)
				{
					states[9] = false;
				}
			}
			
			// An empty list also turns off Delete All and Retry All. An empty list has no
			// selection either, so both checks apply.
			if(listView.Items.Count == 0)
			{
				states[7] = false;
				states[10] = false;
			}
			else
			{
				if(!selected)
				{
					states[10] = false;
				}
			}

			return states;
		}

		/// <summary>
		/// Copies the URL cell of every selected row, joined by CRLF with no trailing break. For
		/// three rows, the loop appends the first two, each followed by CRLF, and the third is
		/// appended after the loop.
		/// </summary>
		protected void onListViewCopyClicked(object sender, EventArgs e)
		{
			if(getSelectedListView().SelectedItems.Count > 0)
			{
				StringBuilder builder = new StringBuilder();
							
				System.Windows.Forms.ListView.SelectedListViewItemCollection selectedListViewItems = getSelectedListView().SelectedItems;

				int i = 0;

				for(; i < selectedListViewItems.Count - 1; i++)
				{
					builder.Append(selectedListViewItems[i].SubItems[LISTVIEW_URL_COLUMN_INDEX].Text);
					builder.Append("\r\n");
				}

				builder.Append(selectedListViewItems[i].SubItems[LISTVIEW_URL_COLUMN_INDEX].Text);
			
				// Passing true asks the clipboard to keep the text after the application exits.
				System.Windows.Forms.Clipboard.SetDataObject(builder.ToString(), true);
				builder = null;
			}
		}

		/// <summary>
		/// When several rows are selected, only the first one is browsed.
		/// </summary>
		protected void onListViewBrowseClicked(object sender, EventArgs e)
		{
			System.Windows.Forms.ListView.SelectedListViewItemCollection selectedListViewItems = getSelectedListView().SelectedItems;

			if(selectedListViewItems.Count > 0)
			{
				mainApp.browse((JobType)selectedListViewItems[0].Tag);
			}
		}

		/// <summary>
		/// The job in the row's Tag is edited through the dialog, which gets 1 as its first
		/// argument where the Properties handler passes 0.
		/// </summary>
		protected void onListViewEditClicked(object sender, EventArgs e)
		{
			if(getSelectedListView().SelectedItems.Count > 0)
			{
				Job selectedJob = (Job)getSelectedListView().SelectedItems[0].Tag;

				JobPropertiesForm dialog = new JobPropertiesForm(1, selectedJob);
				dialog.ShowDialog(this);
				dialog.Dispose();
			
				// The dialog may have changed the job's URL and description, so the cells are
				// updated from the job.
				getSelectedListView().SelectedItems[0].SubItems[LISTVIEW_URL_COLUMN_INDEX].Text = selectedJob.url;
				getSelectedListView().SelectedItems[0].SubItems[LISTVIEW_DESCRIPTION_COLUMN_INDEX].Text = selectedJob.description;

				// The main application is called directly, after the dialog has closed and the
				// row's cells have been updated.
				mainApp.delegateEditJob(selectedJob);
			}

		}
		
		protected void onListViewPropertiesClicked(object sender, EventArgs e)
		{
			if(getSelectedListView().SelectedItems.Count > 0)
			{
				JobPropertiesForm dialog = new JobPropertiesForm(0, (Job)getSelectedListView().SelectedItems[0].Tag);
				dialog.ShowDialog(this);
				dialog.Dispose();
			}
		}
		
		/// <summary>
		/// Nothing is removed unless the user answers Yes.
		/// </summary>
		protected void onListViewDelete_Click(object sender, EventArgs e)
		{
			if(DialogResult.Yes == MessageBox.Show(this, MSG_DELETE_SELECTED_JOBS, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
			{
				deleteListViewItems(DELETE_SELECTED);
			}
		}
		
		protected void onListViewDeleteAll_Click(object sender, EventArgs e)
		{
			if(DialogResult.Yes == MessageBox.Show(this, MSG_DELETE_ALL_JOBS, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
			{
				this.deleteListViewItems(DELETE_ALL);
			}
		}

		/// <summary>
		/// Retry passes the selected rows and Retry All passes every row of the current list; both
		/// go through retryJobs.
		/// </summary>
		protected void onListViewRetry_Click(object sender, EventArgs e)
		{
			System.Collections.ICollection selectedItems = getSelectedListView().SelectedItems;
			retryJobs(selectedItems);
		}
		
		protected void onListViewRetryAll_Click(object sender, EventArgs e)
		{
			System.Collections.ICollection selectedItems = getSelectedListView().Items;
			retryJobs(selectedItems);
		}
		
		/// <summary>
		/// Retried jobs are passed to RetryJob.retry with the pending queue that matches jobType,
		/// whichever tab they come from. The list is reloaded once, after all rows are processed.
		/// </summary>
		protected void retryJobs(System.Collections.ICollection jobCollection)
		{
			JobQueue pendingJobQueue = null;

			if(jobType == PAGE_JOB_TYPE)
			{
				pendingJobQueue = projectContext.pendingParsingJobQueue;
			}
			else
			{
				pendingJobQueue = projectContext.pendingDownloadJobQueue;
			}
			
			foreach(System.Windows.Forms.ListViewItem item in jobCollection)
			{
				
				// The project context comes from mainApp.getProjectContext() here rather than from
				// the projectContext field.
				RetryJob.retry((JobType)item.Tag, null, pendingJobQueue, mainApp.getProjectContext());
			}
			refresh();
		}
		
		protected void onListViewRefresh_Click(object sender, EventArgs e)
		{
			refresh();
		}
		
		/// <summary>
		/// Each button maps to its menu handler with null sender and arguments; clicks on
		/// separators match no branch.
		/// </summary>
		private void toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if(e.Button == toolBarButtonBrowse)
			{
				onListViewBrowseClicked(null, null);
			}
			else if(e.Button == toolBarButtonCopy)
			{
				onListViewCopyClicked(null, null);
			}
			else if(e.Button == toolBarButtonEdit)
			{
				onListViewEditClicked(null, null);
			}
			else if(e.Button == toolBarButtonDelete)
			{
				onListViewDelete_Click(null, null);
			}
			else if(e.Button == toolBarButtonDeleteAll)
			{
				onListViewDeleteAll_Click(null, null);
			}
			else if(e.Button == toolBarButtonRetry)
			{
				onListViewRetry_Click(null, null);
			}
			else if(e.Button == toolBarButtonRetryAll)
			{
				onListViewRetryAll_Click(null, null);
			}
			else if(e.Button == toolBarButtonRefresh)
			{
				onListViewRefresh_Click(null, null);
			}
			else if(e.Button == toolBarButtonProperties)
			{
				onListViewPropertiesClicked(null, null);
			}
		}
		#endregion

		#region Part 2: SepecialEvents
		
		/// <summary>
		/// Updates toolbar buttons only; menu items get their states in onListViewContextMenuPopup
		/// when the menu opens, from the same state array.
		/// </summary>
		protected void onListViewSelectedIndexChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ToolBar.ToolBarButtonCollection buttons = toolbar.Buttons;

			bool[] states = getControlEnabledStates();

			for(int i=0;  i < buttons.Count; i++)
			{
				buttons[i].Enabled = states[i];
			}

			
		}

		/// <summary>
		/// Setting DialogResult closes a modal form; a form shown without ShowDialog is hidden and
		/// disposed instead.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		
			if(!this.Modal)
			{
				this.Visible = false;
				this.Dispose(true);
			}
		}
		#endregion
		
		#region Part 3: Remove selected item from controls and queue
		/// <summary>
		/// Sends each job from the current tab's list to the main application's delete delegate,
		/// then reloads the list.
		/// </summary>
		public void deleteListViewItems(int DELETE_OPTION)
		{	
			// Locking the form makes calls that also lock it wait until the delete finishes.
			lock(this)
			{
				ListView selectedListView = getSelectedListView();

				System.Collections.ICollection itemCollection = null;

				if(DELETE_OPTION == DELETE_SELECTED)
				{
					itemCollection = selectedListView.SelectedItems;
				}
				else if(DELETE_OPTION == DELETE_ALL)
				{
					itemCollection = selectedListView.Items;
				}

				if(itemCollection == null)
				{
					return;
				}
				
				JobQueue jobQueue = getSelectedJobQueue();

				bool running = false;
				
				// While the project is running, currentState is set to 1 and passed to
				// updateContexts before deleting; running records that it must be set to 2 and
				// passed again afterwards.
				if(mainApp.getProjectContext().isRunning())
				{
					mainApp.getProjectContext().currentState = 1;
					mainApp.updateContexts(mainApp.getProjectContext(), 
						mainApp.getParsingController(),
						mainApp.getDownloadController());
					running = true;
				}
				
				foreach(System.Windows.Forms.ListViewItem item in itemCollection)
				{
					if(item.Tag != null)
					{

						JobType removedJob = (JobType)item.Tag;

						JobType selectedObj;

						selectedObj = removedJob;

						// A job is deleted only when it has a tree node and its queue is the one
						// behind the current tab; other rows are skipped without notice.
						if(selectedObj.treeNode != null && jobQueue == selectedObj.queue)
						{
							// Control.Invoke runs the delegate on the thread that owns the main
							// application's window and waits for it to return.
							mainApp.Invoke(mainApp.delegateDeleteJob, new object[] {(JobType)item.Tag});
						}
					}
				}
				
				if(running)
				{
					mainApp.getProjectContext().currentState = 2;
					mainApp.updateContexts(mainApp.getProjectContext(),
						mainApp.getParsingController(),
						mainApp.getDownloadController());
				}

				// The list is rebuilt from the queue after all deletes have run and the project
				// state has been restored.
				refresh();
			}
		}
		#endregion
	}
}
