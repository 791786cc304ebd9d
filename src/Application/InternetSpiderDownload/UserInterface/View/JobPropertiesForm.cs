/*
 * Shows one spider job's URL, depth, size, status, description and referrer in a fixed dialog, and
 * in edit mode saves the edited URL and description back to the job on OK. The constructor stores
 * the job and mode, builds the controls, picks a title from the job's queue, fills the boxes and
 * then colours them by mode. The job and displayMode fields are shared by loading, saving and the
 * OK handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	public class JobPropertiesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxProperties;
		private System.Windows.Forms.Label labelURL;
		private System.Windows.Forms.Label labelDepth;
		private System.Windows.Forms.Label labelSize;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelReferrer;
		private System.Windows.Forms.TextBox textBoxStatus;
		private System.Windows.Forms.TextBox textBoxURL;
		private System.Windows.Forms.TextBox textBoxDepth;
		private System.Windows.Forms.TextBox textBoxSize;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.TextBox textBoxReferrer;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Only EDIT_MODE changes behaviour; any other value, not just VIEW_ONLY_MODE, acts as
		/// view-only.
		/// </summary>
		public const short VIEW_ONLY_MODE	= 0;
		public const short EDIT_MODE		= 1;

		/// <summary>
		/// Read by loadJobModel and written by setJobModel; the caller reads the edited values back
		/// from this job after an OK result.
		/// </summary>
		protected Velrinia.WebSpider.JobType job;
		protected short displayMode=0;

		private System.ComponentModel.Container components = null;

		public JobPropertiesForm(short displayMode, Velrinia.WebSpider.JobType job )
		{
			this.job = job;
			this.displayMode = displayMode;

			InitializeComponent();

			if( job.queue == null ){
				this.Text= "Properties";
			}
			else if( job.queue.jobType == 0 ){
				this.Text= "Page Properties";
			}
			else{
				this.Text= "Download Properties";
			}
			// These run after InitializeComponent because they set properties on the controls it
			// creates.
			this.loadJobModel();
			this.loadDisplayMode();

			Velrinia.Utility.Windows.WinXPControlStyle.apply( this.Controls );

		}

		/// <summary>
		/// Every box starts with the grey Control background, so whitening these two is the only
		/// visual cue that they are the fields saved on OK.
		/// </summary>
		protected void loadDisplayMode()
		{
			if(this.displayMode == EDIT_MODE ){
				textBoxURL.BackColor= System.Drawing.SystemColors.Window;
				textBoxDescription.BackColor= System.Drawing.SystemColors.Window;
			}
		}

		/// <summary>
		/// A size of -1 shows "???"; a null queue shows RUNNING, and jobStatus 10 to 13 map in
		/// order, e.g. 12 gives FAILED. Referrer stays empty without a parent tree node.
		/// </summary>
		protected void loadJobModel()
		{
			this.textBoxURL.Text = this.job.url;
			this.textBoxDepth.Text = this.job.level.ToString();
			if( this.job.size != -1 ){
				this.textBoxSize.Text = this.job.size.ToString();
			}
			else{
				this.textBoxSize.Text = "???";
			}
			if( this.job.queue == null ){
				this.textBoxStatus.Text = "RUNNING";
			}
			else if( this.job.queue.jobStatus == 10 ){
				this.textBoxStatus.Text = "PENDING";
			}
			else if( this.job.queue.jobStatus == 11 ){
				this.textBoxStatus.Text = "COMPLETED";
			}
			else if( this.job.queue.jobStatus == 12 ){
				this.textBoxStatus.Text = "FAILED";
			}
			else if( this.job.queue.jobStatus == 13 ){
				this.textBoxStatus.Text = "SUSPENDED";
			}
			else{
				this.textBoxStatus.Text = "???";
			}
			this.textBoxDescription.Text = this.job.description;
			if( this.job.treeNode != null && this.job.treeNode.Parent != null )
			{
				this.textBoxReferrer.Text = this.job.treeNode.Parent.Text;
			}
		}

		/// <summary>
		/// Only URL and description are saved; edits typed into the other boxes are dropped.
		/// </summary>
		protected void setJobModel()
		{
			this.job.url= this.textBoxURL.Text;
			this.job.description= this.textBoxDescription.Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.groupBoxProperties = new System.Windows.Forms.GroupBox();
			this.textBoxReferrer = new System.Windows.Forms.TextBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.textBoxStatus = new System.Windows.Forms.TextBox();
			this.textBoxSize = new System.Windows.Forms.TextBox();
			this.textBoxDepth = new System.Windows.Forms.TextBox();
			this.textBoxURL = new System.Windows.Forms.TextBox();
			this.labelReferrer = new System.Windows.Forms.Label();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelStatus = new System.Windows.Forms.Label();
			this.labelSize = new System.Windows.Forms.Label();
			this.labelDepth = new System.Windows.Forms.Label();
			this.labelURL = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxProperties
			// 
			this.groupBoxProperties.Controls.Add(this.textBoxReferrer);
			this.groupBoxProperties.Controls.Add(this.textBoxDescription);
			this.groupBoxProperties.Controls.Add(this.textBoxStatus);
			this.groupBoxProperties.Controls.Add(this.textBoxSize);
			this.groupBoxProperties.Controls.Add(this.textBoxDepth);
			this.groupBoxProperties.Controls.Add(this.textBoxURL);
			this.groupBoxProperties.Controls.Add(this.labelReferrer);
			this.groupBoxProperties.Controls.Add(this.labelDescription);
			this.groupBoxProperties.Controls.Add(this.labelStatus);
			this.groupBoxProperties.Controls.Add(this.labelSize);
			this.groupBoxProperties.Controls.Add(this.labelDepth);
			this.groupBoxProperties.Controls.Add(this.labelURL);
			this.groupBoxProperties.Location = new System.Drawing.Point(10, 10);
			this.groupBoxProperties.Name = "groupBoxProperties";
			this.groupBoxProperties.Size = new System.Drawing.Size(454, 134);
			this.groupBoxProperties.TabIndex = 0;
			this.groupBoxProperties.TabStop = false;
			// 
			// textBoxReferrer
			// 
			this.textBoxReferrer.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxReferrer.Location = new System.Drawing.Point(112, 103);
			this.textBoxReferrer.Name = "textBoxReferrer";
			this.textBoxReferrer.Size = new System.Drawing.Size(328, 20);
			this.textBoxReferrer.TabIndex = 12;
			this.textBoxReferrer.Text = "";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxDescription.Location = new System.Drawing.Point(112, 74);
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(328, 20);
			this.textBoxDescription.TabIndex = 11;
			this.textBoxDescription.Text = "";
			// 
			// textBoxStatus
			// 
			this.textBoxStatus.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxStatus.Location = new System.Drawing.Point(368, 45);
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.Size = new System.Drawing.Size(72, 20);
			this.textBoxStatus.TabIndex = 10;
			this.textBoxStatus.Text = "";
			// 
			// textBoxSize
			// 
			this.textBoxSize.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxSize.Location = new System.Drawing.Point(192, 45);
			this.textBoxSize.Name = "textBoxSize";
			this.textBoxSize.Size = new System.Drawing.Size(120, 20);
			this.textBoxSize.TabIndex = 9;
			this.textBoxSize.Text = "";
			// 
			// textBoxDepth
			// 
			this.textBoxDepth.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxDepth.Location = new System.Drawing.Point(88, 45);
			this.textBoxDepth.Name = "textBoxDepth";
			this.textBoxDepth.Size = new System.Drawing.Size(32, 20);
			this.textBoxDepth.TabIndex = 8;
			this.textBoxDepth.Text = "";
			// 
			// textBoxURL
			// 
			this.textBoxURL.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxURL.Location = new System.Drawing.Point(88, 16);
			this.textBoxURL.Name = "textBoxURL";
			this.textBoxURL.Size = new System.Drawing.Size(352, 20);
			this.textBoxURL.TabIndex = 7;
			this.textBoxURL.Text = "";
			// 
			// labelReferrer
			// 
			this.labelReferrer.Location = new System.Drawing.Point(48, 104);
			this.labelReferrer.Name = "labelReferrer";
			this.labelReferrer.Size = new System.Drawing.Size(48, 16);
			this.labelReferrer.TabIndex = 5;
			this.labelReferrer.Text = "Referrer";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(48, 76);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(64, 20);
			this.labelDescription.TabIndex = 4;
			this.labelDescription.Text = "Description";
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(328, 48);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(40, 16);
			this.labelStatus.TabIndex = 3;
			this.labelStatus.Text = "Status";
			// 
			// labelSize
			// 
			this.labelSize.Location = new System.Drawing.Point(136, 48);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new System.Drawing.Size(64, 14);
			this.labelSize.TabIndex = 2;
			this.labelSize.Text = "Size (Byte)";
			// 
			// labelDepth
			// 
			this.labelDepth.Location = new System.Drawing.Point(48, 48);
			this.labelDepth.Name = "labelDepth";
			this.labelDepth.Size = new System.Drawing.Size(40, 16);
			this.labelDepth.TabIndex = 1;
			this.labelDepth.Text = "Depth";
			// 
			// labelURL
			// 
			this.labelURL.Location = new System.Drawing.Point(48, 20);
			this.labelURL.Name = "labelURL";
			this.labelURL.Size = new System.Drawing.Size(40, 16);
			this.labelURL.TabIndex = 0;
			this.labelURL.Text = "URL";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(160, 152);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(255, 152);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// JobPropertiesForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(474, 183);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JobPropertiesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBoxProperties.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Setting DialogResult closes the modal dialog; in view-only mode nothing is saved.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if( this.displayMode == EDIT_MODE ){
				this.setJobModel();
			}
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
