namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	partial class NewProjectPageFilterStepForm
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxExplorationDepth = new System.Windows.Forms.GroupBox();
			this.labelExplorationDepthInfo = new System.Windows.Forms.Label();
			this.labelLevel = new System.Windows.Forms.Label();
			this.comboBoxExplorationDepth = new System.Windows.Forms.ComboBox();
			this.labelExplorationDepthQuestion = new System.Windows.Forms.Label();
			this.pictureBoxExploration = new System.Windows.Forms.PictureBox();
			this.groupBoxHost = new System.Windows.Forms.GroupBox();
			this.comboBoxHosts = new System.Windows.Forms.ComboBox();
			this.labelHostQuestion = new System.Windows.Forms.Label();
			this.pictureBoxServer = new System.Windows.Forms.PictureBox();
			this.groupBoxAdditionalFilters = new System.Windows.Forms.GroupBox();
			this.labelFileNameFilter = new System.Windows.Forms.Label();
			this.labelURLFilter = new System.Windows.Forms.Label();
			this.labelDescriptionFilter = new System.Windows.Forms.Label();
			this.buttonFileNameFilter = new System.Windows.Forms.Button();
			this.buttonURLFilter = new System.Windows.Forms.Button();
			this.buttonDescriptionFilter = new System.Windows.Forms.Button();
			this.pictureBoxFilter = new System.Windows.Forms.PictureBox();
			this.groupBoxExplorationDepth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExploration)).BeginInit();
			this.groupBoxHost.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxServer)).BeginInit();
			this.groupBoxAdditionalFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilter)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxExplorationDepth
			// 
			this.groupBoxExplorationDepth.Controls.Add(this.labelExplorationDepthInfo);
			this.groupBoxExplorationDepth.Controls.Add(this.labelLevel);
			this.groupBoxExplorationDepth.Controls.Add(this.comboBoxExplorationDepth);
			this.groupBoxExplorationDepth.Controls.Add(this.labelExplorationDepthQuestion);
			this.groupBoxExplorationDepth.Controls.Add(this.pictureBoxExploration);
			this.groupBoxExplorationDepth.Location = new System.Drawing.Point(15, 20);
			this.groupBoxExplorationDepth.Name = "groupBoxExplorationDepth";
			this.groupBoxExplorationDepth.Size = new System.Drawing.Size(520, 120);
			this.groupBoxExplorationDepth.TabIndex = 0;
			this.groupBoxExplorationDepth.TabStop = false;
			this.groupBoxExplorationDepth.Text = "Exploration depth";
			// 
			// labelExplorationDepthInfo
			// 
			this.labelExplorationDepthInfo.Location = new System.Drawing.Point(56, 78);
			this.labelExplorationDepthInfo.Name = "labelExplorationDepthInfo";
			this.labelExplorationDepthInfo.Size = new System.Drawing.Size(452, 32);
			this.labelExplorationDepthInfo.TabIndex = 3;
			this.labelExplorationDepthInfo.Text = "The depth is the number of links followed away from the starting addresses. Any d" +
				"epth follows the links without limit.";
			// 
			// labelLevel
			// 
			this.labelLevel.Location = new System.Drawing.Point(164, 51);
			this.labelLevel.Name = "labelLevel";
			this.labelLevel.Size = new System.Drawing.Size(60, 16);
			this.labelLevel.TabIndex = 2;
			this.labelLevel.Text = "level(s)";
			// 
			// comboBoxExplorationDepth
			// 
			this.comboBoxExplorationDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExplorationDepth.Items.AddRange(new object[] {
																		  "Any depth",
																		  "1",
																		  "2",
																		  "3",
																		  "4",
																		  "5",
																		  "6",
																		  "7",
																		  "8",
																		  "9",
																		  "10"});
			this.comboBoxExplorationDepth.Location = new System.Drawing.Point(56, 48);
			this.comboBoxExplorationDepth.Name = "comboBoxExplorationDepth";
			this.comboBoxExplorationDepth.Size = new System.Drawing.Size(100, 21);
			this.comboBoxExplorationDepth.TabIndex = 1;
			this.comboBoxExplorationDepth.SelectedIndex = 0;
			// 
			// labelExplorationDepthQuestion
			// 
			this.labelExplorationDepthQuestion.Location = new System.Drawing.Point(56, 24);
			this.labelExplorationDepthQuestion.Name = "labelExplorationDepthQuestion";
			this.labelExplorationDepthQuestion.Size = new System.Drawing.Size(452, 16);
			this.labelExplorationDepthQuestion.TabIndex = 0;
			this.labelExplorationDepthQuestion.Text = "How deep should the Web pages be explored?";
			// 
			// pictureBoxExploration
			// 
			this.pictureBoxExploration.Location = new System.Drawing.Point(12, 24);
			this.pictureBoxExploration.Name = "pictureBoxExploration";
			this.pictureBoxExploration.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxExploration.TabIndex = 4;
			this.pictureBoxExploration.TabStop = false;
			// 
			// groupBoxHost
			// 
			this.groupBoxHost.Controls.Add(this.comboBoxHosts);
			this.groupBoxHost.Controls.Add(this.labelHostQuestion);
			this.groupBoxHost.Controls.Add(this.pictureBoxServer);
			this.groupBoxHost.Location = new System.Drawing.Point(15, 150);
			this.groupBoxHost.Name = "groupBoxHost";
			this.groupBoxHost.Size = new System.Drawing.Size(520, 80);
			this.groupBoxHost.TabIndex = 1;
			this.groupBoxHost.TabStop = false;
			this.groupBoxHost.Text = "Hosts";
			// 
			// comboBoxHosts
			// 
			this.comboBoxHosts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHosts.Items.AddRange(new object[] {
															   "Yes",
															   "No"});
			this.comboBoxHosts.Location = new System.Drawing.Point(56, 46);
			this.comboBoxHosts.Name = "comboBoxHosts";
			this.comboBoxHosts.Size = new System.Drawing.Size(100, 21);
			this.comboBoxHosts.TabIndex = 1;
			this.comboBoxHosts.SelectedIndex = 0;
			// 
			// labelHostQuestion
			// 
			this.labelHostQuestion.Location = new System.Drawing.Point(56, 24);
			this.labelHostQuestion.Name = "labelHostQuestion";
			this.labelHostQuestion.Size = new System.Drawing.Size(452, 16);
			this.labelHostQuestion.TabIndex = 0;
			this.labelHostQuestion.Text = "Explore the Web pages on other hosts than those of the starting addresses?";
			// 
			// pictureBoxServer
			// 
			this.pictureBoxServer.Location = new System.Drawing.Point(12, 24);
			this.pictureBoxServer.Name = "pictureBoxServer";
			this.pictureBoxServer.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxServer.TabIndex = 2;
			this.pictureBoxServer.TabStop = false;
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
			this.groupBoxAdditionalFilters.Location = new System.Drawing.Point(15, 240);
			this.groupBoxAdditionalFilters.Name = "groupBoxAdditionalFilters";
			this.groupBoxAdditionalFilters.Size = new System.Drawing.Size(520, 135);
			this.groupBoxAdditionalFilters.TabIndex = 2;
			this.groupBoxAdditionalFilters.TabStop = false;
			this.groupBoxAdditionalFilters.Text = "Additional filters";
			// 
			// labelFileNameFilter
			// 
			this.labelFileNameFilter.Location = new System.Drawing.Point(176, 100);
			this.labelFileNameFilter.Name = "labelFileNameFilter";
			this.labelFileNameFilter.Size = new System.Drawing.Size(332, 16);
			this.labelFileNameFilter.TabIndex = 5;
			this.labelFileNameFilter.Text = "Filter the pages by their file names.";
			// 
			// labelURLFilter
			// 
			this.labelURLFilter.Location = new System.Drawing.Point(176, 64);
			this.labelURLFilter.Name = "labelURLFilter";
			this.labelURLFilter.Size = new System.Drawing.Size(332, 16);
			this.labelURLFilter.TabIndex = 3;
			this.labelURLFilter.Text = "Filter the pages by their Internet addresses.";
			// 
			// labelDescriptionFilter
			// 
			this.labelDescriptionFilter.Location = new System.Drawing.Point(176, 28);
			this.labelDescriptionFilter.Name = "labelDescriptionFilter";
			this.labelDescriptionFilter.Size = new System.Drawing.Size(332, 16);
			this.labelDescriptionFilter.TabIndex = 1;
			this.labelDescriptionFilter.Text = "Filter the pages by the descriptions of their links.";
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
			// NewProjectPageFilterStepForm
			// 
			this.Controls.Add(this.groupBoxExplorationDepth);
			this.Controls.Add(this.groupBoxHost);
			this.Controls.Add(this.groupBoxAdditionalFilters);
			this.Name = "NewProjectPageFilterStepForm";
			this.Size = new System.Drawing.Size(550, 430);
			this.groupBoxExplorationDepth.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExploration)).EndInit();
			this.groupBoxHost.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxServer)).EndInit();
			this.groupBoxAdditionalFilters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFilter)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
