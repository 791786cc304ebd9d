/*
 * A WinForms user control that shows the spider's progress in three stacked sections: the page
 * being parsed, a grid of active media downloads, and overall project statistics. The constructor
 * builds the designer layout and records where the three statistics panels sit. It then creates
 * the two DataTables that back the grids and attaches a StatisticsPanelUpdater. updateContexts
 * receives the current project, parsing and download contexts, resizes the download grid, and
 * starts or stops the updater according to the project state. The public setters turn raw numbers
 * into label text. SizeChanged widens the Retrieving column and spreads the statistics panels
 * across any extra width.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Velrinia.WebSpider;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Controller;
using Velrinia.Utility.Windows;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// StatisticsPanel displays information about current spider usage.
	/// </summary>
	public class StatisticsPanel : System.Windows.Forms.UserControl, IActiveView, Velrinia.Application.InternetSpiderDownload.UserInterface.Controller.IContextUpdater
	{
		public const int STAT_PAGE_COLUMN_INDEX = 1;
		public const int STAT_DOWNLOAD_COLUMN_INDEX = 2;
		/// <summary>
		/// Matches the designer width of groupBoxOverallStatistics; any width above this is shared
		/// out between the center and right statistics panels on resize.
		/// </summary>
		public const int STAT_GROUPBOX_MIN_WIDTH = 636;

		/// <summary>
		/// Designer X positions of the three statistics panels, captured once after
		/// InitializeComponent, so every resize recomputes from the same base instead of adding up
		/// earlier shifts.
		/// </summary>
		private int statisticsPanelLeftLocX;
		private int statisticsPanelCenterLocX;
		private int statisticsPanelRightLocX;
		private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.GroupBox groupBoxParsingPage;
        private System.Windows.Forms.Label labelTask;
        private System.Windows.Forms.Label labelTaskURL;
        private System.Windows.Forms.Label labelURL;
        private System.Windows.Forms.Label labelBytes;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.Label labelParsingPageDepth;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.ProgressBar progressBarParsingPage;
		private System.Windows.Forms.GroupBox groupBoxDownloads;
		private System.Windows.Forms.GroupBox groupBoxOverallStatistics;
		private System.Windows.Forms.Label labelParsingPageBytes;
        private System.Windows.Forms.Label labelParsingPageSizeText;
		private System.Windows.Forms.Label labelParsingPageSize;
		private System.Windows.Forms.DataGrid dataGridDownloads;
		/// <summary>
		/// Created in the constructor and replaceable through setUpdater; startUpdates and
		/// stopUpdates do nothing while it is null.
		/// </summary>
		protected Velrinia.Application.InternetSpiderDownload.UserInterface.Controller.StatisticsPanelUpdater statisticsPanelUpdater;
		private System.Windows.Forms.DataGridTableStyle dataGridDownloadTableStyle;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnRetrieving;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnDepth;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnSize;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnBytes;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnProgress;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnBlank;
		private System.Windows.Forms.TextBox textBoxParsingPageURL;
		/// <summary>
		/// Set only by updateContexts with a non-null context, and kept when a null context
		/// arrives; updateDownloadDataGrid dereferences it, so it needs a context first.
		/// </summary>
		protected Velrinia.WebSpider.ProjectContext projectContext;
		private System.Windows.Forms.Panel panelProjectInfo;
		private System.Windows.Forms.Panel panelParsingInfo;
		private System.Windows.Forms.Panel panelDownloadingInfo;
		private System.Windows.Forms.Panel panelOverallStatistics;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelDownloadInfoInner;
		private System.Windows.Forms.Label labelAverageSpeed;
		private System.Windows.Forms.Label labelAverageSpeedText;
		private System.Windows.Forms.Label labelCurrentSpeed;
		private System.Windows.Forms.Label labelCurrentSpeedText;
		private System.Windows.Forms.Label labelElapsedTime;
		private System.Windows.Forms.Label labelElapsedTimeText;
		private System.Windows.Forms.DataGrid dataGridOverall;
		private System.Windows.Forms.Label labelTotal;
		private System.Windows.Forms.Label labelFailed;
		private System.Windows.Forms.Label labelCompleted;
		private System.Windows.Forms.Label labelPending;
		private System.Windows.Forms.Label labelOverallTotalSize;
		private System.Windows.Forms.Label labelOverallDownloadSize;
		private System.Windows.Forms.Label labelOverallPageSize;
		private System.Windows.Forms.Label labelOverallTotalSizeText;
		private System.Windows.Forms.Label labelOverallDownloadSizeText;
		private System.Windows.Forms.Label labelOverallPageSizeText;
		private System.Windows.Forms.Panel panelOverallStatisticsLeft;
		private System.Windows.Forms.Panel panelOverallStatisticsCenter;
		private System.Windows.Forms.Panel panelOverallStatisticsRight;
       
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Two int columns, Pages and Downloads, held at four rows by resetOverallDataGrid.
        /// </summary>
        protected System.Data.DataTable overallStatisticsDataTable=null;
        /// <summary>
        /// One row per download connection; updateDownloadDataGrid grows or shrinks it to the
        /// connection count.
        /// </summary>
        protected System.Data.DataTable downloadStatisticsDataTable = null;
		protected InternetSpiderDownload mainApplication;

		/// <summary>
		/// Order matters here: the panel locations can only be read after InitializeComponent, and
		/// resetOverallDataGrid needs the table that initOverallStatisticsTable creates.
		/// </summary>
		public StatisticsPanel(InternetSpiderDownload mainApp)
        {
			mainApplication = mainApp;
			InitializeComponent();
			statisticsPanelLeftLocX = panelOverallStatisticsLeft.Location.X;
			statisticsPanelCenterLocX = panelOverallStatisticsCenter.Location.X;
			statisticsPanelRightLocX = panelOverallStatisticsRight.Location.X;
			initMediaDownloadingTable();
            initOverallStatisticsTable();
            resetOverallDataGrid();
            statisticsPanelUpdater = new Velrinia.Application.InternetSpiderDownload.UserInterface.Controller.StatisticsPanelUpdater(this, mainApp);
            this.Dock = DockStyle.Fill;
            WinXPControlStyle.apply(this.Controls);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The managed child components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainPanel = new System.Windows.Forms.Panel();
			this.panelDownloadingInfo = new System.Windows.Forms.Panel();
			this.groupBoxDownloads = new System.Windows.Forms.GroupBox();
			this.panelDownloadInfoInner = new System.Windows.Forms.Panel();
			this.dataGridDownloads = new System.Windows.Forms.DataGrid();
			this.dataGridDownloadTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnRetrieving = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnDepth = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnSize = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnBytes = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnProgress = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnBlank = new System.Windows.Forms.DataGridTextBoxColumn();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelProjectInfo = new System.Windows.Forms.Panel();
			this.labelTaskURL = new System.Windows.Forms.Label();
			this.labelTask = new System.Windows.Forms.Label();
			this.panelParsingInfo = new System.Windows.Forms.Panel();
			this.groupBoxParsingPage = new System.Windows.Forms.GroupBox();
			this.textBoxParsingPageURL = new System.Windows.Forms.TextBox();
			this.labelParsingPageSize = new System.Windows.Forms.Label();
			this.labelParsingPageSizeText = new System.Windows.Forms.Label();
			this.progressBarParsingPage = new System.Windows.Forms.ProgressBar();
			this.labelProgress = new System.Windows.Forms.Label();
			this.labelParsingPageDepth = new System.Windows.Forms.Label();
			this.labelDepth = new System.Windows.Forms.Label();
			this.labelParsingPageBytes = new System.Windows.Forms.Label();
			this.labelBytes = new System.Windows.Forms.Label();
			this.labelURL = new System.Windows.Forms.Label();
			this.panelOverallStatistics = new System.Windows.Forms.Panel();
			this.groupBoxOverallStatistics = new System.Windows.Forms.GroupBox();
			this.panelOverallStatisticsRight = new System.Windows.Forms.Panel();
			this.labelOverallTotalSize = new System.Windows.Forms.Label();
			this.labelOverallDownloadSize = new System.Windows.Forms.Label();
			this.labelOverallPageSize = new System.Windows.Forms.Label();
			this.labelOverallTotalSizeText = new System.Windows.Forms.Label();
			this.labelOverallDownloadSizeText = new System.Windows.Forms.Label();
			this.labelOverallPageSizeText = new System.Windows.Forms.Label();
			this.panelOverallStatisticsCenter = new System.Windows.Forms.Panel();
			this.dataGridOverall = new System.Windows.Forms.DataGrid();
			this.labelTotal = new System.Windows.Forms.Label();
			this.labelFailed = new System.Windows.Forms.Label();
			this.labelCompleted = new System.Windows.Forms.Label();
			this.labelPending = new System.Windows.Forms.Label();
			this.panelOverallStatisticsLeft = new System.Windows.Forms.Panel();
			this.labelAverageSpeed = new System.Windows.Forms.Label();
			this.labelAverageSpeedText = new System.Windows.Forms.Label();
			this.labelCurrentSpeed = new System.Windows.Forms.Label();
			this.labelCurrentSpeedText = new System.Windows.Forms.Label();
			this.labelElapsedTime = new System.Windows.Forms.Label();
			this.labelElapsedTimeText = new System.Windows.Forms.Label();
			this.mainPanel.SuspendLayout();
			this.panelDownloadingInfo.SuspendLayout();
			this.groupBoxDownloads.SuspendLayout();
			this.panelDownloadInfoInner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridDownloads)).BeginInit();
			this.panelTop.SuspendLayout();
			this.panelProjectInfo.SuspendLayout();
			this.panelParsingInfo.SuspendLayout();
			this.groupBoxParsingPage.SuspendLayout();
			this.panelOverallStatistics.SuspendLayout();
			this.groupBoxOverallStatistics.SuspendLayout();
			this.panelOverallStatisticsRight.SuspendLayout();
			this.panelOverallStatisticsCenter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridOverall)).BeginInit();
			this.panelOverallStatisticsLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.AutoScroll = true;
			this.mainPanel.AutoScrollMinSize = new System.Drawing.Size(640, 250);
			this.mainPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(204)), ((System.Byte)(0)));
			this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mainPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.panelDownloadingInfo,
																					this.panelTop,
																					this.panelOverallStatistics});
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.DockPadding.All = 5;
			this.mainPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(650, 536);
			this.mainPanel.TabIndex = 0;
			// 
			// panelDownloadingInfo
			// 
			this.panelDownloadingInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(204)));
			this.panelDownloadingInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.groupBoxDownloads});
			this.panelDownloadingInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDownloadingInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelDownloadingInfo.Location = new System.Drawing.Point(5, 141);
			this.panelDownloadingInfo.Name = "panelDownloadingInfo";
			this.panelDownloadingInfo.Size = new System.Drawing.Size(636, 250);
			this.panelDownloadingInfo.TabIndex = 7;
			// 
			// groupBoxDownloads
			// 
			this.groupBoxDownloads.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.panelDownloadInfoInner});
			this.groupBoxDownloads.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDownloads.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxDownloads.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxDownloads.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(153)), ((System.Byte)(0)));
			this.groupBoxDownloads.Name = "groupBoxDownloads";
			this.groupBoxDownloads.Size = new System.Drawing.Size(636, 250);
			this.groupBoxDownloads.TabIndex = 3;
			this.groupBoxDownloads.TabStop = false;
			this.groupBoxDownloads.Text = "Media downloading:";
			// 
			// panelDownloadInfoInner
			// 
			this.panelDownloadInfoInner.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.dataGridDownloads});
			this.panelDownloadInfoInner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDownloadInfoInner.DockPadding.All = 5;
			this.panelDownloadInfoInner.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelDownloadInfoInner.ForeColor = System.Drawing.Color.Blue;
			this.panelDownloadInfoInner.Location = new System.Drawing.Point(3, 17);
			this.panelDownloadInfoInner.Name = "panelDownloadInfoInner";
			this.panelDownloadInfoInner.Size = new System.Drawing.Size(630, 230);
			this.panelDownloadInfoInner.TabIndex = 1;
			// 
			// dataGridDownloads
			// 
			this.dataGridDownloads.AllowNavigation = false;
			this.dataGridDownloads.AllowSorting = false;
			this.dataGridDownloads.AlternatingBackColor = System.Drawing.Color.White;
			this.dataGridDownloads.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridDownloads.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridDownloads.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridDownloads.CaptionVisible = false;
			this.dataGridDownloads.CausesValidation = false;
			this.dataGridDownloads.DataMember = "";
			this.dataGridDownloads.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridDownloads.ForeColor = System.Drawing.Color.Blue;
			this.dataGridDownloads.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dataGridDownloads.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dataGridDownloads.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridDownloads.Location = new System.Drawing.Point(5, 5);
			this.dataGridDownloads.Name = "dataGridDownloads";
			this.dataGridDownloads.ParentRowsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridDownloads.ReadOnly = true;
			this.dataGridDownloads.RowHeadersVisible = false;
			this.dataGridDownloads.Size = new System.Drawing.Size(620, 220);
			this.dataGridDownloads.TabIndex = 0;
			this.dataGridDownloads.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																										  this.dataGridDownloadTableStyle});
			this.dataGridDownloads.TabStop = false;
			// 
			// dataGridDownloadTableStyle
			// 
			this.dataGridDownloadTableStyle.AllowSorting = false;
			this.dataGridDownloadTableStyle.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridDownloadTableStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridDownloadTableStyle.DataGrid = this.dataGridDownloads;
			this.dataGridDownloadTableStyle.ForeColor = System.Drawing.Color.Blue;
			this.dataGridDownloadTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														  this.dataGridTextBoxColumnRetrieving,
																														  this.dataGridTextBoxColumnDepth,
																														  this.dataGridTextBoxColumnSize,
																														  this.dataGridTextBoxColumnBytes,
																														  this.dataGridTextBoxColumnProgress,
																														  this.dataGridTextBoxColumnBlank});
			this.dataGridDownloadTableStyle.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.dataGridDownloadTableStyle.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridDownloadTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridDownloadTableStyle.MappingName = "";
			this.dataGridDownloadTableStyle.ReadOnly = true;
			this.dataGridDownloadTableStyle.RowHeadersVisible = false;
			// 
			// dataGridTextBoxColumnRetrieving
			// 
			this.dataGridTextBoxColumnRetrieving.Format = "";
			this.dataGridTextBoxColumnRetrieving.FormatInfo = null;
			this.dataGridTextBoxColumnRetrieving.HeaderText = "Retrieving";
			this.dataGridTextBoxColumnRetrieving.MappingName = "Retrieving";
			this.dataGridTextBoxColumnRetrieving.NullText = "";
			this.dataGridTextBoxColumnRetrieving.Width = 305;
			// 
			// dataGridTextBoxColumnDepth
			// 
			this.dataGridTextBoxColumnDepth.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumnDepth.Format = "";
			this.dataGridTextBoxColumnDepth.FormatInfo = null;
			this.dataGridTextBoxColumnDepth.HeaderText = "Depth";
			this.dataGridTextBoxColumnDepth.MappingName = "Depth";
			this.dataGridTextBoxColumnDepth.NullText = "";
			this.dataGridTextBoxColumnDepth.Width = 40;
			// 
			// dataGridTextBoxColumnSize
			// 
			this.dataGridTextBoxColumnSize.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumnSize.Format = "";
			this.dataGridTextBoxColumnSize.FormatInfo = null;
			this.dataGridTextBoxColumnSize.HeaderText = "Size";
			this.dataGridTextBoxColumnSize.MappingName = "Size";
			this.dataGridTextBoxColumnSize.NullText = "";
			this.dataGridTextBoxColumnSize.Width = 75;
			// 
			// dataGridTextBoxColumnBytes
			// 
			this.dataGridTextBoxColumnBytes.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumnBytes.Format = "";
			this.dataGridTextBoxColumnBytes.FormatInfo = null;
			this.dataGridTextBoxColumnBytes.HeaderText = "Bytes";
			this.dataGridTextBoxColumnBytes.MappingName = "Bytes";
			this.dataGridTextBoxColumnBytes.NullText = "";
			this.dataGridTextBoxColumnBytes.Width = 75;
			// 
			// dataGridTextBoxColumnProgress
			// 
			this.dataGridTextBoxColumnProgress.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumnProgress.Format = "";
			this.dataGridTextBoxColumnProgress.FormatInfo = null;
			this.dataGridTextBoxColumnProgress.HeaderText = "Progress";
			this.dataGridTextBoxColumnProgress.MappingName = "Progress";
			this.dataGridTextBoxColumnProgress.NullText = "";
			this.dataGridTextBoxColumnProgress.Width = 58;
			// 
			// dataGridTextBoxColumnBlank
			// 
			this.dataGridTextBoxColumnBlank.Format = "";
			this.dataGridTextBoxColumnBlank.FormatInfo = null;
			this.dataGridTextBoxColumnBlank.MappingName = "";
			this.dataGridTextBoxColumnBlank.NullText = "";
			this.dataGridTextBoxColumnBlank.Width = 15;
			// 
			// panelTop
			// 
			this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.panelProjectInfo,
																				   this.panelParsingInfo});
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(5, 5);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(636, 136);
			this.panelTop.TabIndex = 9;
			// 
			// panelProjectInfo
			// 
			this.panelProjectInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.labelTaskURL,
																							this.labelTask});
			this.panelProjectInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelProjectInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelProjectInfo.ForeColor = System.Drawing.Color.White;
			this.panelProjectInfo.Name = "panelProjectInfo";
			this.panelProjectInfo.Size = new System.Drawing.Size(636, 48);
			this.panelProjectInfo.TabIndex = 5;
			// 
			// labelTaskURL
			// 
			this.labelTaskURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTaskURL.Location = new System.Drawing.Point(65, 13);
			this.labelTaskURL.Name = "labelTaskURL";
			this.labelTaskURL.Size = new System.Drawing.Size(548, 23);
			this.labelTaskURL.TabIndex = 2;
			// 
			// labelTask
			// 
			this.labelTask.Location = new System.Drawing.Point(16, 13);
			this.labelTask.Name = "labelTask";
			this.labelTask.Size = new System.Drawing.Size(40, 23);
			this.labelTask.TabIndex = 1;
			this.labelTask.Text = "URL:";
			// 
			// panelParsingInfo
			// 
			this.panelParsingInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(204)));
			this.panelParsingInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.groupBoxParsingPage});
			this.panelParsingInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelParsingInfo.Location = new System.Drawing.Point(0, 48);
			this.panelParsingInfo.Name = "panelParsingInfo";
			this.panelParsingInfo.Size = new System.Drawing.Size(636, 88);
			this.panelParsingInfo.TabIndex = 6;
			// 
			// groupBoxParsingPage
			// 
			this.groupBoxParsingPage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(204)));
			this.groupBoxParsingPage.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.textBoxParsingPageURL,
																							  this.labelParsingPageSize,
																							  this.labelParsingPageSizeText,
																							  this.progressBarParsingPage,
																							  this.labelProgress,
																							  this.labelParsingPageDepth,
																							  this.labelDepth,
																							  this.labelParsingPageBytes,
																							  this.labelBytes,
																							  this.labelURL});
			this.groupBoxParsingPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxParsingPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxParsingPage.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxParsingPage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(153)), ((System.Byte)(0)));
			this.groupBoxParsingPage.Name = "groupBoxParsingPage";
			this.groupBoxParsingPage.Size = new System.Drawing.Size(636, 88);
			this.groupBoxParsingPage.TabIndex = 0;
			this.groupBoxParsingPage.TabStop = false;
			this.groupBoxParsingPage.Text = "Page parsing:";
			// 
			// textBoxParsingPageURL
			// 
			this.textBoxParsingPageURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxParsingPageURL.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(204)));
			this.textBoxParsingPageURL.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxParsingPageURL.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBoxParsingPageURL.ForeColor = System.Drawing.Color.Blue;
			this.textBoxParsingPageURL.HideSelection = false;
			this.textBoxParsingPageURL.Location = new System.Drawing.Point(56, 24);
			this.textBoxParsingPageURL.Name = "textBoxParsingPageURL";
			this.textBoxParsingPageURL.ReadOnly = true;
			this.textBoxParsingPageURL.Size = new System.Drawing.Size(562, 13);
			this.textBoxParsingPageURL.TabIndex = 10;
			this.textBoxParsingPageURL.TabStop = false;
			this.textBoxParsingPageURL.Text = "";
			// 
			// labelParsingPageSize
			// 
			this.labelParsingPageSize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelParsingPageSize.ForeColor = System.Drawing.Color.Blue;
			this.labelParsingPageSize.Location = new System.Drawing.Point(144, 56);
			this.labelParsingPageSize.Name = "labelParsingPageSize";
			this.labelParsingPageSize.Size = new System.Drawing.Size(88, 16);
			this.labelParsingPageSize.TabIndex = 9;
			// 
			// labelParsingPageSizeText
			// 
			this.labelParsingPageSizeText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelParsingPageSizeText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelParsingPageSizeText.Location = new System.Drawing.Point(104, 56);
			this.labelParsingPageSizeText.Name = "labelParsingPageSizeText";
			this.labelParsingPageSizeText.Size = new System.Drawing.Size(32, 16);
			this.labelParsingPageSizeText.TabIndex = 8;
			this.labelParsingPageSizeText.Text = "Size:";
			// 
			// progressBarParsingPage
			// 
			this.progressBarParsingPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.progressBarParsingPage.Location = new System.Drawing.Point(504, 57);
			this.progressBarParsingPage.Name = "progressBarParsingPage";
			this.progressBarParsingPage.Size = new System.Drawing.Size(122, 16);
			this.progressBarParsingPage.TabIndex = 7;
			// 
			// labelProgress
			// 
			this.labelProgress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelProgress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelProgress.Location = new System.Drawing.Point(440, 56);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(56, 16);
			this.labelProgress.TabIndex = 6;
			this.labelProgress.Text = "Progress:";
			// 
			// labelParsingPageDepth
			// 
			this.labelParsingPageDepth.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelParsingPageDepth.ForeColor = System.Drawing.Color.Blue;
			this.labelParsingPageDepth.Location = new System.Drawing.Point(56, 56);
			this.labelParsingPageDepth.Name = "labelParsingPageDepth";
			this.labelParsingPageDepth.Size = new System.Drawing.Size(40, 16);
			this.labelParsingPageDepth.TabIndex = 5;
			// 
			// labelDepth
			// 
			this.labelDepth.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelDepth.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDepth.Location = new System.Drawing.Point(16, 56);
			this.labelDepth.Name = "labelDepth";
			this.labelDepth.Size = new System.Drawing.Size(40, 16);
			this.labelDepth.TabIndex = 4;
			this.labelDepth.Text = "Depth:";
			// 
			// labelParsingPageBytes
			// 
			this.labelParsingPageBytes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelParsingPageBytes.ForeColor = System.Drawing.Color.Blue;
			this.labelParsingPageBytes.Location = new System.Drawing.Point(288, 56);
			this.labelParsingPageBytes.Name = "labelParsingPageBytes";
			this.labelParsingPageBytes.Size = new System.Drawing.Size(96, 16);
			this.labelParsingPageBytes.TabIndex = 3;
			// 
			// labelBytes
			// 
			this.labelBytes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelBytes.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelBytes.Location = new System.Drawing.Point(240, 56);
			this.labelBytes.Name = "labelBytes";
			this.labelBytes.Size = new System.Drawing.Size(40, 16);
			this.labelBytes.TabIndex = 2;
			this.labelBytes.Text = "Bytes:";
			// 
			// labelURL
			// 
			this.labelURL.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelURL.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelURL.Location = new System.Drawing.Point(16, 24);
			this.labelURL.Name = "labelURL";
			this.labelURL.Size = new System.Drawing.Size(32, 23);
			this.labelURL.TabIndex = 0;
			this.labelURL.Text = "URL:";
			// 
			// panelOverallStatistics
			// 
			this.panelOverallStatistics.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(204)));
			this.panelOverallStatistics.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.groupBoxOverallStatistics});
			this.panelOverallStatistics.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOverallStatistics.Location = new System.Drawing.Point(5, 391);
			this.panelOverallStatistics.Name = "panelOverallStatistics";
			this.panelOverallStatistics.Size = new System.Drawing.Size(636, 136);
			this.panelOverallStatistics.TabIndex = 8;
			// 
			// groupBoxOverallStatistics
			// 
			this.groupBoxOverallStatistics.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.panelOverallStatisticsRight,
																									this.panelOverallStatisticsCenter,
																									this.panelOverallStatisticsLeft});
			this.groupBoxOverallStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxOverallStatistics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxOverallStatistics.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxOverallStatistics.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(153)), ((System.Byte)(0)));
			this.groupBoxOverallStatistics.Name = "groupBoxOverallStatistics";
			this.groupBoxOverallStatistics.Size = new System.Drawing.Size(636, 136);
			this.groupBoxOverallStatistics.TabIndex = 4;
			this.groupBoxOverallStatistics.TabStop = false;
			this.groupBoxOverallStatistics.Text = "Project statistics:";
			// 
			// panelOverallStatisticsRight
			// 
			this.panelOverallStatisticsRight.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelOverallStatisticsRight.Controls.AddRange(new System.Windows.Forms.Control[] {
																									  this.labelOverallTotalSize,
																									  this.labelOverallDownloadSize,
																									  this.labelOverallPageSize,
																									  this.labelOverallTotalSizeText,
																									  this.labelOverallDownloadSizeText,
																									  this.labelOverallPageSizeText});
			this.panelOverallStatisticsRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelOverallStatisticsRight.ForeColor = System.Drawing.Color.Blue;
			this.panelOverallStatisticsRight.Location = new System.Drawing.Point(420, 17);
			this.panelOverallStatisticsRight.Name = "panelOverallStatisticsRight";
			this.panelOverallStatisticsRight.Size = new System.Drawing.Size(208, 117);
			this.panelOverallStatisticsRight.TabIndex = 20;
			// 
			// labelOverallTotalSize
			// 
			this.labelOverallTotalSize.ForeColor = System.Drawing.Color.Blue;
			this.labelOverallTotalSize.Location = new System.Drawing.Point(95, 86);
			this.labelOverallTotalSize.Name = "labelOverallTotalSize";
			this.labelOverallTotalSize.Size = new System.Drawing.Size(110, 23);
			this.labelOverallTotalSize.TabIndex = 29;
			this.labelOverallTotalSize.Text = "0 KB";
			// 
			// labelOverallDownloadSize
			// 
			this.labelOverallDownloadSize.ForeColor = System.Drawing.Color.Blue;
			this.labelOverallDownloadSize.Location = new System.Drawing.Point(95, 54);
			this.labelOverallDownloadSize.Name = "labelOverallDownloadSize";
			this.labelOverallDownloadSize.Size = new System.Drawing.Size(110, 23);
			this.labelOverallDownloadSize.TabIndex = 28;
			this.labelOverallDownloadSize.Text = "0 KB";
			// 
			// labelOverallPageSize
			// 
			this.labelOverallPageSize.ForeColor = System.Drawing.Color.Blue;
			this.labelOverallPageSize.Location = new System.Drawing.Point(95, 22);
			this.labelOverallPageSize.Name = "labelOverallPageSize";
			this.labelOverallPageSize.Size = new System.Drawing.Size(110, 23);
			this.labelOverallPageSize.TabIndex = 27;
			this.labelOverallPageSize.Text = "0 KB";
			// 
			// labelOverallTotalSizeText
			// 
			this.labelOverallTotalSizeText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOverallTotalSizeText.Location = new System.Drawing.Point(8, 86);
			this.labelOverallTotalSizeText.Name = "labelOverallTotalSizeText";
			this.labelOverallTotalSizeText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelOverallTotalSizeText.Size = new System.Drawing.Size(80, 16);
			this.labelOverallTotalSizeText.TabIndex = 26;
			this.labelOverallTotalSizeText.Text = ":Total Size";
			// 
			// labelOverallDownloadSizeText
			// 
			this.labelOverallDownloadSizeText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOverallDownloadSizeText.Location = new System.Drawing.Point(8, 54);
			this.labelOverallDownloadSizeText.Name = "labelOverallDownloadSizeText";
			this.labelOverallDownloadSizeText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelOverallDownloadSizeText.Size = new System.Drawing.Size(80, 16);
			this.labelOverallDownloadSizeText.TabIndex = 25;
			this.labelOverallDownloadSizeText.Text = ":Downloaded";
			// 
			// labelOverallPageSizeText
			// 
			this.labelOverallPageSizeText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOverallPageSizeText.Location = new System.Drawing.Point(8, 22);
			this.labelOverallPageSizeText.Name = "labelOverallPageSizeText";
			this.labelOverallPageSizeText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelOverallPageSizeText.Size = new System.Drawing.Size(80, 16);
			this.labelOverallPageSizeText.TabIndex = 24;
			this.labelOverallPageSizeText.Text = ":Parsed";
			// 
			// panelOverallStatisticsCenter
			// 
			this.panelOverallStatisticsCenter.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelOverallStatisticsCenter.Controls.AddRange(new System.Windows.Forms.Control[] {
																									   this.dataGridOverall,
																									   this.labelTotal,
																									   this.labelFailed,
																									   this.labelCompleted,
																									   this.labelPending});
			this.panelOverallStatisticsCenter.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelOverallStatisticsCenter.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelOverallStatisticsCenter.Location = new System.Drawing.Point(205, 17);
			this.panelOverallStatisticsCenter.Name = "panelOverallStatisticsCenter";
			this.panelOverallStatisticsCenter.Size = new System.Drawing.Size(210, 117);
			this.panelOverallStatisticsCenter.TabIndex = 19;
			// 
			// dataGridOverall
			// 
			this.dataGridOverall.AllowNavigation = false;
			this.dataGridOverall.AllowSorting = false;
			this.dataGridOverall.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridOverall.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridOverall.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridOverall.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridOverall.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.dataGridOverall.CaptionVisible = false;
			this.dataGridOverall.DataMember = "";
			this.dataGridOverall.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridOverall.Location = new System.Drawing.Point(60, 13);
			this.dataGridOverall.Name = "dataGridOverall";
			this.dataGridOverall.ParentRowsBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			this.dataGridOverall.ReadOnly = true;
			this.dataGridOverall.RowHeadersVisible = false;
			this.dataGridOverall.Size = new System.Drawing.Size(150, 87);
			this.dataGridOverall.TabIndex = 16;
			this.dataGridOverall.TabStop = false;
			// 
			// labelTotal
			// 
			this.labelTotal.Location = new System.Drawing.Point(-2, 84);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelTotal.Size = new System.Drawing.Size(64, 23);
			this.labelTotal.TabIndex = 15;
			this.labelTotal.Text = "Total";
			// 
			// labelFailed
			// 
			this.labelFailed.Location = new System.Drawing.Point(-2, 68);
			this.labelFailed.Name = "labelFailed";
			this.labelFailed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelFailed.Size = new System.Drawing.Size(64, 23);
			this.labelFailed.TabIndex = 14;
			this.labelFailed.Text = "Failed";
			// 
			// labelCompleted
			// 
			this.labelCompleted.Location = new System.Drawing.Point(-2, 52);
			this.labelCompleted.Name = "labelCompleted";
			this.labelCompleted.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelCompleted.Size = new System.Drawing.Size(64, 23);
			this.labelCompleted.TabIndex = 13;
			this.labelCompleted.Text = "Completed";
			// 
			// labelPending
			// 
			this.labelPending.Location = new System.Drawing.Point(-2, 36);
			this.labelPending.Name = "labelPending";
			this.labelPending.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelPending.Size = new System.Drawing.Size(64, 23);
			this.labelPending.TabIndex = 12;
			this.labelPending.Text = "Pending";
			// 
			// panelOverallStatisticsLeft
			// 
			this.panelOverallStatisticsLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelOverallStatisticsLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																									 this.labelAverageSpeed,
																									 this.labelAverageSpeedText,
																									 this.labelCurrentSpeed,
																									 this.labelCurrentSpeedText,
																									 this.labelElapsedTime,
																									 this.labelElapsedTimeText});
			this.panelOverallStatisticsLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelOverallStatisticsLeft.ForeColor = System.Drawing.Color.Blue;
			this.panelOverallStatisticsLeft.Location = new System.Drawing.Point(8, 17);
			this.panelOverallStatisticsLeft.Name = "panelOverallStatisticsLeft";
			this.panelOverallStatisticsLeft.Size = new System.Drawing.Size(192, 117);
			this.panelOverallStatisticsLeft.TabIndex = 18;
			// 
			// labelAverageSpeed
			// 
			this.labelAverageSpeed.Location = new System.Drawing.Point(87, 86);
			this.labelAverageSpeed.Name = "labelAverageSpeed";
			this.labelAverageSpeed.Size = new System.Drawing.Size(98, 23);
			this.labelAverageSpeed.TabIndex = 16;
			this.labelAverageSpeed.Text = "0 KB/Sec";
			// 
			// labelAverageSpeedText
			// 
			this.labelAverageSpeedText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelAverageSpeedText.Location = new System.Drawing.Point(8, 86);
			this.labelAverageSpeedText.Name = "labelAverageSpeedText";
			this.labelAverageSpeedText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelAverageSpeedText.Size = new System.Drawing.Size(72, 16);
			this.labelAverageSpeedText.TabIndex = 15;
			this.labelAverageSpeedText.Text = ":Ave. Speed";
			// 
			// labelCurrentSpeed
			// 
			this.labelCurrentSpeed.Location = new System.Drawing.Point(87, 54);
			this.labelCurrentSpeed.Name = "labelCurrentSpeed";
			this.labelCurrentSpeed.Size = new System.Drawing.Size(98, 23);
			this.labelCurrentSpeed.TabIndex = 14;
			this.labelCurrentSpeed.Text = "0 KB/Sec";
			// 
			// labelCurrentSpeedText
			// 
			this.labelCurrentSpeedText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelCurrentSpeedText.Location = new System.Drawing.Point(8, 54);
			this.labelCurrentSpeedText.Name = "labelCurrentSpeedText";
			this.labelCurrentSpeedText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelCurrentSpeedText.Size = new System.Drawing.Size(72, 23);
			this.labelCurrentSpeedText.TabIndex = 13;
			this.labelCurrentSpeedText.Text = ":Speed";
			// 
			// labelElapsedTime
			// 
			this.labelElapsedTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelElapsedTime.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(49)), ((System.Byte)(156)), ((System.Byte)(0)));
			this.labelElapsedTime.Location = new System.Drawing.Point(87, 22);
			this.labelElapsedTime.Name = "labelElapsedTime";
			this.labelElapsedTime.Size = new System.Drawing.Size(98, 24);
			this.labelElapsedTime.TabIndex = 12;
			this.labelElapsedTime.Text = "00:00:00";
			// 
			// labelElapsedTimeText
			// 
			this.labelElapsedTimeText.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelElapsedTimeText.Location = new System.Drawing.Point(8, 22);
			this.labelElapsedTimeText.Name = "labelElapsedTimeText";
			this.labelElapsedTimeText.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelElapsedTimeText.Size = new System.Drawing.Size(72, 16);
			this.labelElapsedTimeText.TabIndex = 11;
			this.labelElapsedTimeText.Text = ":Elapsed";
			// 
			// StatisticsPanel
			// 
			this.AutoScroll = true;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.mainPanel});
			this.Name = "StatisticsPanel";
			this.Size = new System.Drawing.Size(650, 536);
			this.SizeChanged += new System.EventHandler(this.StatisticsPanel_SizeChanged);
			this.mainPanel.ResumeLayout(false);
			this.panelDownloadingInfo.ResumeLayout(false);
			this.groupBoxDownloads.ResumeLayout(false);
			this.panelDownloadInfoInner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridDownloads)).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelProjectInfo.ResumeLayout(false);
			this.panelParsingInfo.ResumeLayout(false);
			this.groupBoxParsingPage.ResumeLayout(false);
			this.panelOverallStatistics.ResumeLayout(false);
			this.groupBoxOverallStatistics.ResumeLayout(false);
			this.panelOverallStatisticsRight.ResumeLayout(false);
			this.panelOverallStatisticsCenter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridOverall)).EndInit();
			this.panelOverallStatisticsLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the last non-null context passed to updateContexts, or null if none has arrived
		/// yet.
		/// </summary>
		public Velrinia.WebSpider.ProjectContext getProjectContext()
		{
			return projectContext;
		}

        /// <summary>
        /// Blanks every parsing field and puts the progress bar back to zero.
        /// </summary>
        public void resetParserInfo()
        {
   
            textBoxParsingPageURL.Text = "";
            labelParsingPageBytes.Text="";
            labelParsingPageDepth.Text="";
            labelParsingPageSize.Text="";
            progressBarParsingPage.Value=0;
        }

        /// <summary>
        /// Leaves the download grid with no rows until updateDownloadDataGrid or
        /// resetDownloadDataGrid adds them again.
        /// </summary>
        public void resetDownloaderInfo()
        {
            getDownloadStatisticsDataTable().Rows.Clear();
           
        }

        /// <summary>
        /// The overall grid goes back to four blank rows, and the labels become empty rather than
        /// the "0 KB" text set in the designer.
        /// </summary>
        public void resetProjectStatisticsInfo()
        {
            resetOverallDataGrid();
			labelAverageSpeed.Text="";
			labelCurrentSpeed.Text="";
			labelElapsedTime.Text="";
            labelOverallPageSize.Text="";
            labelOverallDownloadSize.Text="";
            labelOverallTotalSize.Text="";
        }
        /// <summary>
        /// setTaskName(null) clears the task URL label; the other three calls clear each section in
        /// turn.
        /// </summary>
        public void resetView()
        {
            setTaskName(null);
			resetParserInfo();
			resetDownloaderInfo();
			resetProjectStatisticsInfo();
        }
 
		
        /// <summary>
        /// A null project context stops updates and clears the whole view, and nothing else
        /// happens. Otherwise the context is stored, the download grid is sized, and the updater is
        /// given the contexts and the auto-save options before the state switch runs.
        /// </summary>
        public void updateContexts(Velrinia.WebSpider.ProjectContext cc, Velrinia.WebSpider.ParsingController pc, Velrinia.WebSpider.DownloadController dc)
		{
           if (cc == null) 
            {
				stopUpdates();
                resetView();
                return;
            }
            projectContext = cc;
			setTaskName(cc);

			//update number of rows in retrieving datagrid to equal downloading connection number
            updateDownloadDataGrid();
			// The contexts go to the updater before the switch below, so it already holds them
			// when startUpdates or displayProjectStatistics runs.
			statisticsPanelUpdater.updateRuntimeContextsSafe(cc,pc,dc);
			statisticsPanelUpdater.autoSaveProjectEnabled(mainApplication.getApplicationContext().generalOptions.autoSaveProject);
			statisticsPanelUpdater.autoSaveProjectInterval(mainApplication.getApplicationContext().generalOptions.autoSaveProjectMinutes);
          
            // State -1 shows the statistics once. States 0, 2, 4 and 5 start periodic updates, and
            // 1, 3 and 6 stop them. Any other value leaves the updater running or stopped as it
            // was.
            switch (cc.currentState) 
            {
				case -1:
					statisticsPanelUpdater.displayProjectStatistics();
					break;
				case 0:
				case 4:
				case 5: 
					startUpdates();
					break;
                case 2:
					startUpdates();
                    break;
				case 1:
				case 3:
				case 6:
					stopUpdates();
                    break;
            } // end switch 
		}

        /// <summary>
        /// Replaces the updater the constructor created; passing null turns startUpdates and
        /// stopUpdates into no-ops.
        /// </summary>
        public void setUpdater(Velrinia.Application.InternetSpiderDownload.UserInterface.Controller.StatisticsPanelUpdater updater)
         {
            statisticsPanelUpdater = updater; 
         }
		
        public void startUpdates() 
        {
			if (statisticsPanelUpdater == null) 
            {
                return;
            }
			statisticsPanelUpdater.startUpdates();
        }
	
        public void stopUpdates() 
        {
			if (statisticsPanelUpdater == null) 
            {
                return;
            }
			statisticsPanelUpdater.stopUpdates();            
        }
		
        /// <summary>
        /// All columns hold strings; the first five names match the MappingName of the designer
        /// column styles, which is how each value reaches its styled column.
        /// </summary>
        protected void initMediaDownloadingTable() 
        {
            downloadStatisticsDataTable = new System.Data.DataTable();
            System.Data.DataColumn retrieving = new System.Data.DataColumn("Retrieving", typeof(string));
            System.Data.DataColumn depth = new System.Data.DataColumn("Depth", typeof(string));
            System.Data.DataColumn size = new System.Data.DataColumn("Size", typeof(string));
            System.Data.DataColumn bytes = new System.Data.DataColumn("Bytes", typeof(string));
            System.Data.DataColumn progress = new System.Data.DataColumn("Progress", typeof(string));
            System.Data.DataColumn blank= new System.Data.DataColumn(" ", typeof(string));
            
            downloadStatisticsDataTable.Columns.AddRange(new System.Data.DataColumn[] { 
                         retrieving, 
                         depth, 
                         size, 
                         bytes, 
                         progress, 
                         blank});

            dataGridDownloads.DataSource = downloadStatisticsDataTable;
            dataGridDownloads.ReadOnly = true;

        }

		public StatisticsPanelUpdater getUpdater()
		{
			return statisticsPanelUpdater;
		}
        
        /// <summary>
        /// Adds or removes rows so the count equals connectionNumber. For example, with 5
        /// connections and 3 rows, rowCount is 2 and two blank rows are added. With 7 rows,
        /// rowCount is -2 and the last two rows are removed.
        /// </summary>
        protected void updateDownloadDataGrid()
        {
            int rowCount = (projectContext.preferences.downloadPreference.connectionNumber)-(downloadStatisticsDataTable.Rows.Count);
            if (rowCount != 0) 
            {
                if (rowCount > 0) 
                {
                    for (int i = 0; i < rowCount; i++) 
                    {
                        getDownloadStatisticsDataTable().Rows.Add(downloadStatisticsDataTable.NewRow());
                    }
                }
                else 
                {
					System.Data.DataRowCollection rows = getDownloadStatisticsDataTable().Rows;
                    int lastIndex = rows.Count - 1;
                    // Runs once for each surplus row (-rowCount times), each time removing the row
                    // that is currently last.
                    for (int i = rowCount; i < 0; i++) 
                    {
					    rows.RemoveAt(lastIndex);
                        lastIndex--;
                    }
                    
                }
			    // Commits the added and removed rows so the table holds no pending row changes; it
			    // is skipped when the count already matched.
			    getDownloadStatisticsDataTable().AcceptChanges();
                
            }
        }

        /// <summary>
        /// Unlike updateDownloadDataGrid, this clears every row and rebuilds exactly
        /// connectionNumber blank rows. It does nothing until a project context has been set.
        /// </summary>
        protected void resetDownloadDataGrid()
        {
            if (projectContext == null) 
            {
                return;
            } 
			downloadStatisticsDataTable.Rows.Clear();
			
			int rowCount = projectContext.preferences.downloadPreference.connectionNumber;
			
			for (int i = 0; i < rowCount; i++) 
            {
                downloadStatisticsDataTable.Rows.Add(downloadStatisticsDataTable.NewRow());
            }
        }

        /// <summary>
        /// Other code fills cells through these tables; this class only decides how many rows they
        /// have.
        /// </summary>
        public System.Data.DataTable getDownloadStatisticsDataTable()
        {
            return downloadStatisticsDataTable;
        }
        public System.Data.DataTable getOverallStatisticsDataTable()
        {
            return overallStatisticsDataTable;
        }

        /// <summary>
        /// Both columns are 75 pixels wide, right-aligned and read-only. The empty MappingName
        /// matches the unnamed DataTable built in initOverallStatisticsTable.
        /// </summary>
        protected void loadOverallStatisticsTableStyles()
        {
            System.Windows.Forms.DataGridTableStyle statisticsTableStyle = new System.Windows.Forms.DataGridTableStyle();

            System.Windows.Forms.DataGridTextBoxColumn pageCol = new System.Windows.Forms.DataGridTextBoxColumn();
            System.Windows.Forms.DataGridTextBoxColumn downloadCol = new System.Windows.Forms.DataGridTextBoxColumn();

            this.dataGridOverall.TableStyles.Add(statisticsTableStyle);
			this.dataGridOverall.TabStop = false;

			statisticsTableStyle.AllowSorting = false;
			statisticsTableStyle.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			statisticsTableStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			statisticsTableStyle.DataGrid = this.dataGridOverall;

			statisticsTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                          pageCol,
                                                                          downloadCol});
			statisticsTableStyle.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			statisticsTableStyle.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(250)), ((System.Byte)(239)));
			statisticsTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			statisticsTableStyle.MappingName = "";
			statisticsTableStyle.ReadOnly = true;
			statisticsTableStyle.RowHeadersVisible = false;
           
			

			//
			// columnStyle for pages column
			//
            statisticsTableStyle.ForeColor = System.Drawing.Color.Blue; 
			// The column MappingNames must equal the DataTable column names, Pages and Downloads,
			// or these styles do not bind.
			pageCol.HeaderText = "Pages";
			pageCol.MappingName = "Pages";
			pageCol.NullText = "";
			pageCol.ReadOnly = true;
			pageCol.Width = 75;
			pageCol.Alignment = HorizontalAlignment.Right;
			//
			// columnStyle for downloads column
			//
			downloadCol.HeaderText = "Downloads";
			downloadCol.MappingName = "Downloads";
			downloadCol.NullText = "";
			downloadCol.ReadOnly = true;
			downloadCol.Width = 75;
			downloadCol.Alignment =HorizontalAlignment.Right;
        }
        
        /// <summary>
        /// The table style is registered before DataSource is set, so the grid lays out with these
        /// column styles from the start.
        /// </summary>
        protected void initOverallStatisticsTable()
        {
            overallStatisticsDataTable = new System.Data.DataTable();

            loadOverallStatisticsTableStyles();



            System.Data.DataColumn pageCol = new System.Data.DataColumn("Pages",typeof(int));
            System.Data.DataColumn downloadCol = new System.Data.DataColumn("Downloads", typeof(int));


            overallStatisticsDataTable.Columns.AddRange(new System.Data.DataColumn[] { pageCol,
                                                                          downloadCol});

            System.Data.DataView mydv = new System.Data.DataView(this.overallStatisticsDataTable);
             mydv.AllowEdit = false;

			  dataGridOverall.DataSource = overallStatisticsDataTable;
			  dataGridOverall.ReadOnly = true;
		}

		/// <summary>
		/// Four rows, one beside each of the Pending, Completed, Failed and Total labels that the
		/// designer stacks next to dataGridOverall.
		/// </summary>
		protected void resetOverallDataGrid()
		{
		//clear data grid
			overallStatisticsDataTable.Rows.Clear();
			for (int i = 0; i < 4; i++) 
			{
				overallStatisticsDataTable.Rows.Add(overallStatisticsDataTable.NewRow());
			}
		}

		/// <summary>
		/// Shows the URL of the project's current main job. It clears the label when there is no
		/// context or no main job.
		/// </summary>
		public void setTaskName(Velrinia.WebSpider.ProjectContext cc)
        {
            if (cc == null || cc.getCurrentMainJob() == null ) 
            {
                labelTaskURL.Text = "";
                return;
            }
            labelTaskURL.Text = cc.getCurrentMainJob().url;
        }

        public void setParsingPageURL(string url)
        {
            textBoxParsingPageURL.Text = url;
        }
        
        public void setParsingPageDepth(int level)
        {
				labelParsingPageDepth.Text="" + level;
        }
        
        public void setParsingPageBytes(long current)
        {
            labelParsingPageBytes.Text =current.ToString();
        }

		/// <summary>
		/// A size of -1 is shown as "???"; any other value is shown as a plain byte count.
		/// </summary>
		public void setParsingPageSize(long sizeBytes)
        {
            if(sizeBytes!=-1)
                labelParsingPageSize.Text = sizeBytes.ToString();
            else
                labelParsingPageSize.Text = "???";
        }
       

        public void setParsingPageProgressMaxValue(int max)
        {
            progressBarParsingPage.Maximum=max;
        }
        
        /// <summary>
        /// Values at or below zero are clamped to 0. Values must not exceed the Maximum set through
        /// setParsingPageProgressMaxValue, because ProgressBar rejects values above Maximum.
        /// </summary>
        public void setParsingPageProgressValue(int val)
        {
            if(val>0)
                progressBarParsingPage.Value = val;
            else
                progressBarParsingPage.Value = 0; 
        }

        public void setElapsedTime(System.TimeSpan timeSpan)
        {
            labelElapsedTime.Text = timeSpan.ToString();
        }

		/// <summary>
		/// Converts bytes per second to KB rounded to one decimal; for example, 1536 becomes "1.5
		/// KB/Sec" and 0 becomes "0 KB/Sec". The decimal separator follows the current culture.
		/// </summary>
		public void setCurrentSpeed(int bytePerSec)
        {
            labelCurrentSpeed.Text = ((double)System.Math.Round((double)bytePerSec/1024,1)).ToString() + " KB/Sec";
        }

		public void setAverageSpeed(long bytePerSec)
		{
			labelAverageSpeed.Text = ((double)System.Math.Round((double)bytePerSec/1024,1)).ToString() + " KB/Sec";
		}
		
		/// <summary>
		/// Same conversion as the speed setters, with a " KB" suffix; 2048 bytes shows as "2 KB".
		/// </summary>
		public void setOverallPageSize(long bytes)
        {
            labelOverallPageSize.Text = ((double)System.Math.Round((double)bytes/1024,1)).ToString() + " KB";
        }

		public void setOverallDownloadSize(long bytes)
        {
            labelOverallDownloadSize.Text =((double)System.Math.Round((double)bytes/1024,1)).ToString() + " KB";
        }

		public void setOverallTotalSize(long bytes)
        {
            labelOverallTotalSize.Text = ((double)System.Math.Round((double)bytes/1024,1)).ToString() + " KB";
        }
     
		public System.Windows.Forms.Panel getMainPanel()
		{
			return this.mainPanel;
		}

		/// <summary>
		/// The Retrieving column takes the width left after the four fixed columns. With the
		/// designer's 620-pixel grid that is 620 - 40 - 75 - 75 - 58 = 372. If the result is 108 or
		/// less, the column keeps its previous width. The 15-pixel blank column is not subtracted.
		/// </summary>
		protected void adjustMediaDownloadingTableStyles()
		{
			int columnWidth = dataGridDownloads.Width - 
							  dataGridTextBoxColumnDepth.Width -
							  dataGridTextBoxColumnBytes.Width -
							  dataGridTextBoxColumnSize.Width -
							  dataGridTextBoxColumnProgress.Width; 
			if (columnWidth > 108)
			{
				dataGridTextBoxColumnRetrieving.Width = columnWidth;
			}
		}

		/// <summary>
		/// Extra group box width is split evenly: the center panel moves by half of it and the
		/// right panel by all of it. For example, at a width of 736 the space is 50, so center
		/// moves +50 and right +100. At 636 or less every panel returns to its designer X. The Y
		/// position is always 16.
		/// </summary>
		protected void adjustOverallStatisticsTableStyles()
		{
			int leftLocX = statisticsPanelLeftLocX;
			int centerLocX = statisticsPanelCenterLocX;
			int rightLocX = statisticsPanelRightLocX;

			if (groupBoxOverallStatistics.Width > STAT_GROUPBOX_MIN_WIDTH)
			{
				int space = (groupBoxOverallStatistics.Width - STAT_GROUPBOX_MIN_WIDTH)/2;
				centerLocX += space;
				rightLocX += 2* space;
			}
			panelOverallStatisticsLeft.Location  = new Point (leftLocX, 16);
			panelOverallStatisticsCenter.Location  = new Point (centerLocX, 16);
			panelOverallStatisticsRight.Location  = new Point (rightLocX, 16);
		}

		/// <summary>
		/// Wired up in InitializeComponent; runs on every resize of the control.
		/// </summary>
		private void StatisticsPanel_SizeChanged(object sender, System.EventArgs e)
		{
			adjustMediaDownloadingTableStyles();
			adjustOverallStatisticsTableStyles();
		}
	}
}
