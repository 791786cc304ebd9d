namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	partial class CookieForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxCookie = new System.Windows.Forms.GroupBox();
			this.pictureBoxCookie = new System.Windows.Forms.PictureBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelValue = new System.Windows.Forms.Label();
			this.textBoxValue = new System.Windows.Forms.TextBox();
			this.labelDomain = new System.Windows.Forms.Label();
			this.textBoxDomain = new System.Windows.Forms.TextBox();
			this.labelPath = new System.Windows.Forms.Label();
			this.textBoxPath = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxCookie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCookie)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxCookie
			// 
			this.groupBoxCookie.Controls.Add(this.pictureBoxCookie);
			this.groupBoxCookie.Controls.Add(this.labelName);
			this.groupBoxCookie.Controls.Add(this.textBoxName);
			this.groupBoxCookie.Controls.Add(this.labelValue);
			this.groupBoxCookie.Controls.Add(this.textBoxValue);
			this.groupBoxCookie.Controls.Add(this.labelDomain);
			this.groupBoxCookie.Controls.Add(this.textBoxDomain);
			this.groupBoxCookie.Controls.Add(this.labelPath);
			this.groupBoxCookie.Controls.Add(this.textBoxPath);
			this.groupBoxCookie.Location = new System.Drawing.Point(10, 10);
			this.groupBoxCookie.Name = "groupBoxCookie";
			this.groupBoxCookie.Size = new System.Drawing.Size(384, 140);
			this.groupBoxCookie.TabIndex = 0;
			this.groupBoxCookie.TabStop = false;
			this.groupBoxCookie.Text = "Cookie";
			// 
			// pictureBoxCookie
			// 
			this.pictureBoxCookie.Location = new System.Drawing.Point(10, 20);
			this.pictureBoxCookie.Name = "pictureBoxCookie";
			this.pictureBoxCookie.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxCookie.TabIndex = 0;
			this.pictureBoxCookie.TabStop = false;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(56, 24);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(56, 20);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "Name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(112, 22);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(260, 20);
			this.textBoxName.TabIndex = 2;
			this.textBoxName.Text = "";
			// 
			// labelValue
			// 
			this.labelValue.Location = new System.Drawing.Point(56, 52);
			this.labelValue.Name = "labelValue";
			this.labelValue.Size = new System.Drawing.Size(56, 20);
			this.labelValue.TabIndex = 3;
			this.labelValue.Text = "Value:";
			// 
			// textBoxValue
			// 
			this.textBoxValue.Location = new System.Drawing.Point(112, 50);
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.Size = new System.Drawing.Size(260, 20);
			this.textBoxValue.TabIndex = 4;
			this.textBoxValue.Text = "";
			// 
			// labelDomain
			// 
			this.labelDomain.Location = new System.Drawing.Point(56, 80);
			this.labelDomain.Name = "labelDomain";
			this.labelDomain.Size = new System.Drawing.Size(56, 20);
			this.labelDomain.TabIndex = 5;
			this.labelDomain.Text = "Domain:";
			// 
			// textBoxDomain
			// 
			this.textBoxDomain.Location = new System.Drawing.Point(112, 78);
			this.textBoxDomain.Name = "textBoxDomain";
			this.textBoxDomain.Size = new System.Drawing.Size(260, 20);
			this.textBoxDomain.TabIndex = 6;
			this.textBoxDomain.Text = "";
			// 
			// labelPath
			// 
			this.labelPath.Location = new System.Drawing.Point(56, 108);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(56, 20);
			this.labelPath.TabIndex = 7;
			this.labelPath.Text = "Path:";
			// 
			// textBoxPath
			// 
			this.textBoxPath.Location = new System.Drawing.Point(112, 106);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new System.Drawing.Size(260, 20);
			this.textBoxPath.TabIndex = 8;
			this.textBoxPath.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(238, 162);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(319, 162);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// CookieForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(404, 196);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxCookie);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CookieForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cookie";
			this.groupBoxCookie.ResumeLayout(false);
			this.groupBoxCookie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCookie)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
