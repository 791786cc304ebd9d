namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	partial class NewProjectCreatorForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.messagePanel = new System.Windows.Forms.Panel();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.labelStepInfoExtra = new System.Windows.Forms.Label();
			this.labelStepInfo = new System.Windows.Forms.Label();
			this.groupBoxTop = new System.Windows.Forms.GroupBox();
			this.panelContentHolder = new System.Windows.Forms.Panel();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.groupBoxBottom = new System.Windows.Forms.GroupBox();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonRunLater = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.imageListControlPanel = new System.Windows.Forms.ImageList(this.components);
			this.imageListProjectPropertiesIcon = new System.Windows.Forms.ImageList(this.components);
			this.messagePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.panelContentHolder.SuspendLayout();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
			this.SuspendLayout();
			// 
			// messagePanel
			// 
			this.messagePanel.BackColor = System.Drawing.Color.White;
			this.messagePanel.Controls.Add(this.pictureBoxIcon);
			this.messagePanel.Controls.Add(this.labelStepInfoExtra);
			this.messagePanel.Controls.Add(this.labelStepInfo);
			this.messagePanel.Location = new System.Drawing.Point(160, 0);
			this.messagePanel.Name = "messagePanel";
			this.messagePanel.Size = new System.Drawing.Size(580, 64);
			this.messagePanel.TabIndex = 5;
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Location = new System.Drawing.Point(520, 8);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(48, 48);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxIcon.TabIndex = 2;
			this.pictureBoxIcon.TabStop = false;
			// 
			// labelStepInfoExtra
			// 
			this.labelStepInfoExtra.Location = new System.Drawing.Point(32, 30);
			this.labelStepInfoExtra.Name = "labelStepInfoExtra";
			this.labelStepInfoExtra.Size = new System.Drawing.Size(480, 28);
			this.labelStepInfoExtra.TabIndex = 1;
			// 
			// labelStepInfo
			// 
			this.labelStepInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStepInfo.Location = new System.Drawing.Point(16, 10);
			this.labelStepInfo.Name = "labelStepInfo";
			this.labelStepInfo.Size = new System.Drawing.Size(496, 18);
			this.labelStepInfo.TabIndex = 0;
			// 
			// groupBoxTop
			// 
			this.groupBoxTop.Location = new System.Drawing.Point(160, 64);
			this.groupBoxTop.Name = "groupBoxTop";
			this.groupBoxTop.Size = new System.Drawing.Size(580, 4);
			this.groupBoxTop.TabIndex = 7;
			this.groupBoxTop.TabStop = false;
			// 
			// panelContentHolder
			// 
			this.panelContentHolder.Controls.Add(this.mainPanel);
			this.panelContentHolder.Location = new System.Drawing.Point(160, 68);
			this.panelContentHolder.Name = "panelContentHolder";
			this.panelContentHolder.Size = new System.Drawing.Size(580, 448);
			this.panelContentHolder.TabIndex = 0;
			// 
			// mainPanel
			// 
			this.mainPanel.Location = new System.Drawing.Point(15, 9);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(550, 430);
			this.mainPanel.TabIndex = 0;
			// 
			// groupBoxBottom
			// 
			this.groupBoxBottom.Location = new System.Drawing.Point(0, 516);
			this.groupBoxBottom.Name = "groupBoxBottom";
			this.groupBoxBottom.Size = new System.Drawing.Size(740, 4);
			this.groupBoxBottom.TabIndex = 8;
			this.groupBoxBottom.TabStop = false;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.pictureBoxLeft);
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(160, 516);
			this.panelLeft.TabIndex = 6;
			// 
			// pictureBoxLeft
			// 
			this.pictureBoxLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(146)))), ((int)(((byte)(181)))));
			this.pictureBoxLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxLeft.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxLeft.Name = "pictureBoxLeft";
			this.pictureBoxLeft.Size = new System.Drawing.Size(160, 516);
			this.pictureBoxLeft.TabIndex = 0;
			this.pictureBoxLeft.TabStop = false;
			// 
			// buttonBack
			// 
			this.buttonBack.Location = new System.Drawing.Point(412, 530);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(75, 23);
			this.buttonBack.TabIndex = 1;
			this.buttonBack.Text = "< Back";
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point(487, 530);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(75, 23);
			this.buttonNext.TabIndex = 2;
			this.buttonNext.Text = "Next >";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonRunLater
			// 
			this.buttonRunLater.Location = new System.Drawing.Point(570, 530);
			this.buttonRunLater.Name = "buttonRunLater";
			this.buttonRunLater.Size = new System.Drawing.Size(75, 23);
			this.buttonRunLater.TabIndex = 3;
			this.buttonRunLater.Text = "Run Later";
			this.buttonRunLater.Visible = false;
			this.buttonRunLater.Click += new System.EventHandler(this.buttonRunLater_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(653, 530);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// imageListControlPanel
			// 
			this.imageListControlPanel.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListControlPanel.ImageSize = new System.Drawing.Size(32, 32);
			this.imageListControlPanel.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListControlPanel.Images.Add(new System.Drawing.Bitmap(32, 32));
			this.imageListControlPanel.Images.Add(new System.Drawing.Bitmap(32, 32));
			this.imageListControlPanel.Images.Add(new System.Drawing.Bitmap(32, 32));
			this.imageListControlPanel.Images.Add(new System.Drawing.Bitmap(32, 32));
			// 
			// imageListProjectPropertiesIcon
			// 
			this.imageListProjectPropertiesIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListProjectPropertiesIcon.ImageSize = new System.Drawing.Size(32, 32);
			this.imageListProjectPropertiesIcon.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListProjectPropertiesIcon.Images.Add(new System.Drawing.Bitmap(32, 32));
			// 
			// NewProjectCreatorForm
			// 
			this.AcceptButton = this.buttonNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(740, 565);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonRunLater);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.groupBoxBottom);
			this.Controls.Add(this.panelContentHolder);
			this.Controls.Add(this.groupBoxTop);
			this.Controls.Add(this.messagePanel);
			this.Controls.Add(this.panelLeft);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProjectCreatorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Project Creator";
			this.messagePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.panelContentHolder.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
