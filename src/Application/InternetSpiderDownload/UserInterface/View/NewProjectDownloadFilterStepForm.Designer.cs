namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	partial class NewProjectDownloadFilterStepForm
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainPanel = new System.Windows.Forms.Panel();
			this.groupBoxFileTypeAndSize = new System.Windows.Forms.GroupBox();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.listViewFileTypeAndSize = new System.Windows.Forms.ListView();
			this.columnHeaderCategory = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderExtension = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMinSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMaxSize = new System.Windows.Forms.ColumnHeader();
			this.pictureBoxType = new System.Windows.Forms.PictureBox();
			this.groupBoxAdditionalFilters = new System.Windows.Forms.GroupBox();
			this.labelFileNameFilter = new System.Windows.Forms.Label();
			this.labelURLFilter = new System.Windows.Forms.Label();
			this.labelDescriptionFilter = new System.Windows.Forms.Label();
			this.buttonFileNameFilter = new System.Windows.Forms.Button();
			this.buttonURLFilter = new System.Windows.Forms.Button();
			this.buttonDescriptionFilter = new System.Windows.Forms.Button();
			this.pictureBoxFilter = new System.Windows.Forms.PictureBox();
			this.mainPanel.SuspendLayout();
			this.groupBoxFileTypeAndSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxType)).BeginInit();
			this.groupBoxAdditionalFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilter)).BeginInit();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.groupBoxFileTypeAndSize);
			this.mainPanel.Controls.Add(this.groupBoxAdditionalFilters);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(550, 430);
			this.mainPanel.TabIndex = 0;
			// 
			// groupBoxFileTypeAndSize
			// 
			this.groupBoxFileTypeAndSize.Controls.Add(this.buttonRemove);
			this.groupBoxFileTypeAndSize.Controls.Add(this.buttonEdit);
			this.groupBoxFileTypeAndSize.Controls.Add(this.buttonAdd);
			this.groupBoxFileTypeAndSize.Controls.Add(this.listViewFileTypeAndSize);
			this.groupBoxFileTypeAndSize.Controls.Add(this.pictureBoxType);
			this.groupBoxFileTypeAndSize.Location = new System.Drawing.Point(15, 20);
			this.groupBoxFileTypeAndSize.Name = "groupBoxFileTypeAndSize";
			this.groupBoxFileTypeAndSize.Size = new System.Drawing.Size(520, 240);
			this.groupBoxFileTypeAndSize.TabIndex = 0;
			this.groupBoxFileTypeAndSize.TabStop = false;
			this.groupBoxFileTypeAndSize.Text = "File types and sizes";
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(428, 88);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(80, 23);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.Location = new System.Drawing.Point(428, 56);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(80, 23);
			this.buttonEdit.TabIndex = 2;
			this.buttonEdit.Text = "Edit...";
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(428, 24);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(80, 23);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listViewFileTypeAndSize
			// 
			this.listViewFileTypeAndSize.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									  this.columnHeaderCategory,
																									  this.columnHeaderExtension,
																									  this.columnHeaderMinSize,
																									  this.columnHeaderMaxSize});
			this.listViewFileTypeAndSize.FullRowSelect = true;
			this.listViewFileTypeAndSize.HideSelection = false;
			this.listViewFileTypeAndSize.Location = new System.Drawing.Point(56, 24);
			this.listViewFileTypeAndSize.Name = "listViewFileTypeAndSize";
			this.listViewFileTypeAndSize.Size = new System.Drawing.Size(360, 200);
			this.listViewFileTypeAndSize.TabIndex = 0;
			this.listViewFileTypeAndSize.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderCategory
			// 
			this.columnHeaderCategory.Text = "Category";
			this.columnHeaderCategory.Width = 80;
			// 
			// columnHeaderExtension
			// 
			this.columnHeaderExtension.Text = "Extension";
			this.columnHeaderExtension.Width = 136;
			// 
			// columnHeaderMinSize
			// 
			this.columnHeaderMinSize.Text = "Min size";
			this.columnHeaderMinSize.Width = 68;
			// 
			// columnHeaderMaxSize
			// 
			this.columnHeaderMaxSize.Text = "Max size";
			this.columnHeaderMaxSize.Width = 68;
			// 
			// pictureBoxType
			// 
			this.pictureBoxType.Location = new System.Drawing.Point(12, 24);
			this.pictureBoxType.Name = "pictureBoxType";
			this.pictureBoxType.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxType.TabIndex = 4;
			this.pictureBoxType.TabStop = false;
			// 
			// groupBoxAdditionalFilters
			// 
			this.groupBoxAdditionalFilters.Controls.Add(this.labelFileNameFilter);
			this.groupBoxAdditionalFilters.Controls.Add(this.labelURLFilter);
			this.groupBoxAdditionalFilters.Controls.Add(this.labelDescriptionFilter);
			this.groupBoxAdditionalFilters.Controls.Add(this.buttonFileNameFilter);
			this.groupBoxAdditionalFilters.Controls.Add(this.buttonURLFilter);
			this.groupBoxAdditionalFilters.Controls.Add(this.buttonDescriptionFilter);
			this.groupBoxAdditionalFilters.Controls.Add(this.pictureBoxFilter);
			this.groupBoxAdditionalFilters.Location = new System.Drawing.Point(15, 275);
			this.groupBoxAdditionalFilters.Name = "groupBoxAdditionalFilters";
			this.groupBoxAdditionalFilters.Size = new System.Drawing.Size(520, 135);
			this.groupBoxAdditionalFilters.TabIndex = 1;
			this.groupBoxAdditionalFilters.TabStop = false;
			this.groupBoxAdditionalFilters.Text = "Additional filters";
			// 
			// labelFileNameFilter
			// 
			this.labelFileNameFilter.Location = new System.Drawing.Point(176, 100);
			this.labelFileNameFilter.Name = "labelFileNameFilter";
			this.labelFileNameFilter.Size = new System.Drawing.Size(332, 16);
			this.labelFileNameFilter.TabIndex = 5;
			this.labelFileNameFilter.Text = "Filter the resources by their file names.";
			// 
			// labelURLFilter
			// 
			this.labelURLFilter.Location = new System.Drawing.Point(176, 64);
			this.labelURLFilter.Name = "labelURLFilter";
			this.labelURLFilter.Size = new System.Drawing.Size(332, 16);
			this.labelURLFilter.TabIndex = 3;
			this.labelURLFilter.Text = "Filter the resources by their Internet addresses.";
			// 
			// labelDescriptionFilter
			// 
			this.labelDescriptionFilter.Location = new System.Drawing.Point(176, 28);
			this.labelDescriptionFilter.Name = "labelDescriptionFilter";
			this.labelDescriptionFilter.Size = new System.Drawing.Size(332, 16);
			this.labelDescriptionFilter.TabIndex = 1;
			this.labelDescriptionFilter.Text = "Filter the resources by the descriptions of their links.";
			// 
			// buttonFileNameFilter
			// 
			this.buttonFileNameFilter.Location = new System.Drawing.Point(56, 96);
			this.buttonFileNameFilter.Name = "buttonFileNameFilter";
			this.buttonFileNameFilter.Size = new System.Drawing.Size(110, 23);
			this.buttonFileNameFilter.TabIndex = 4;
			this.buttonFileNameFilter.Text = "File Name...";
			this.buttonFileNameFilter.Click += new System.EventHandler(this.buttonFileNameFilter_Click);
			// 
			// buttonURLFilter
			// 
			this.buttonURLFilter.Location = new System.Drawing.Point(56, 60);
			this.buttonURLFilter.Name = "buttonURLFilter";
			this.buttonURLFilter.Size = new System.Drawing.Size(110, 23);
			this.buttonURLFilter.TabIndex = 2;
			this.buttonURLFilter.Text = "URL...";
			this.buttonURLFilter.Click += new System.EventHandler(this.buttonURLFilter_Click);
			// 
			// buttonDescriptionFilter
			// 
			this.buttonDescriptionFilter.Location = new System.Drawing.Point(56, 24);
			this.buttonDescriptionFilter.Name = "buttonDescriptionFilter";
			this.buttonDescriptionFilter.Size = new System.Drawing.Size(110, 23);
			this.buttonDescriptionFilter.TabIndex = 0;
			this.buttonDescriptionFilter.Text = "Description...";
			this.buttonDescriptionFilter.Click += new System.EventHandler(this.buttonDescriptionFilter_Click);
			// 
			// pictureBoxFilter
			// 
			this.pictureBoxFilter.Location = new System.Drawing.Point(12, 24);
			this.pictureBoxFilter.Name = "pictureBoxFilter";
			this.pictureBoxFilter.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxFilter.TabIndex = 6;
			this.pictureBoxFilter.TabStop = false;
			// 
			// NewProjectDownloadFilterStepForm
			// 
			this.Controls.Add(this.mainPanel);
			this.Name = "NewProjectDownloadFilterStepForm";
			this.Size = new System.Drawing.Size(550, 430);
			this.mainPanel.ResumeLayout(false);
			this.groupBoxFileTypeAndSize.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxType)).EndInit();
			this.groupBoxAdditionalFilters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilter)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
