namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View {
	public sealed partial class AboutForm {
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.labelRegistrant = new System.Windows.Forms.Label();
			this.linkLabelHomeSite = new System.Windows.Forms.LinkLabel();
			this.linkLabelSupportForm = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// labelRegistrant
			// 
			this.labelRegistrant.Location = new System.Drawing.Point(16, 16);
			this.labelRegistrant.Name = "labelRegistrant";
			this.labelRegistrant.Size = new System.Drawing.Size(296, 20);
			this.labelRegistrant.TabIndex = 0;
			this.labelRegistrant.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelRegistrant.Click += new System.EventHandler(this.AboutForm_Click);
			// 
			// linkLabelHomeSite
			// 
			this.linkLabelHomeSite.Location = new System.Drawing.Point(16, 48);
			this.linkLabelHomeSite.Name = "linkLabelHomeSite";
			this.linkLabelHomeSite.Size = new System.Drawing.Size(296, 20);
			this.linkLabelHomeSite.TabIndex = 1;
			this.linkLabelHomeSite.TabStop = true;
			this.linkLabelHomeSite.Text = "Internet Spider Download on the Web";
			this.linkLabelHomeSite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabelHomeSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHomeSite_LinkClicked);
			// 
			// linkLabelSupportForm
			// 
			this.linkLabelSupportForm.Location = new System.Drawing.Point(16, 72);
			this.linkLabelSupportForm.Name = "linkLabelSupportForm";
			this.linkLabelSupportForm.Size = new System.Drawing.Size(296, 20);
			this.linkLabelSupportForm.TabIndex = 2;
			this.linkLabelSupportForm.TabStop = true;
			this.linkLabelSupportForm.Text = "Technical support";
			this.linkLabelSupportForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabelSupportForm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSupportForm_LinkClicked);
			// 
			// AboutForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(328, 112);
			this.Controls.Add(this.linkLabelSupportForm);
			this.Controls.Add(this.linkLabelHomeSite);
			this.Controls.Add(this.labelRegistrant);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Internet Spider Download";
			this.Click += new System.EventHandler(this.AboutForm_Click);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
