namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	partial class NewProjectStartingAddressStepForm
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainPanel = new System.Windows.Forms.Panel();
			this.groupBoxAddress = new System.Windows.Forms.GroupBox();
			this.pictureBoxMyFavoriteUrls = new System.Windows.Forms.PictureBox();
			this.textBoxAddressList = new System.Windows.Forms.TextBox();
			this.labelStartAddress = new System.Windows.Forms.Label();
			this.pictureBoxStartingAddresses = new System.Windows.Forms.PictureBox();
			this.groupBoxAccount = new System.Windows.Forms.GroupBox();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxLoginName = new System.Windows.Forms.TextBox();
			this.labelUserName = new System.Windows.Forms.Label();
			this.labelUserAuthenticationInfo = new System.Windows.Forms.Label();
			this.pictureBoxUserAuthentication = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.mainPanel.SuspendLayout();
			this.groupBoxAddress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMyFavoriteUrls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxStartingAddresses)).BeginInit();
			this.groupBoxAccount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserAuthentication)).BeginInit();
			this.SuspendLayout();
			// 
			// mainPanel
			// 
			this.mainPanel.Controls.Add(this.groupBoxAddress);
			this.mainPanel.Controls.Add(this.groupBoxAccount);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "mainPanel";
			this.mainPanel.Size = new System.Drawing.Size(550, 430);
			this.mainPanel.TabIndex = 0;
			// 
			// groupBoxAddress
			// 
			this.groupBoxAddress.Controls.Add(this.pictureBoxMyFavoriteUrls);
			this.groupBoxAddress.Controls.Add(this.textBoxAddressList);
			this.groupBoxAddress.Controls.Add(this.labelStartAddress);
			this.groupBoxAddress.Controls.Add(this.pictureBoxStartingAddresses);
			this.groupBoxAddress.Location = new System.Drawing.Point(15, 20);
			this.groupBoxAddress.Name = "groupBoxAddress";
			this.groupBoxAddress.Size = new System.Drawing.Size(520, 240);
			this.groupBoxAddress.TabIndex = 0;
			this.groupBoxAddress.TabStop = false;
			this.groupBoxAddress.Text = "Starting addresses";
			// 
			// pictureBoxMyFavoriteUrls
			// 
			this.pictureBoxMyFavoriteUrls.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxMyFavoriteUrls.Location = new System.Drawing.Point(488, 36);
			this.pictureBoxMyFavoriteUrls.Name = "pictureBoxMyFavoriteUrls";
			this.pictureBoxMyFavoriteUrls.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxMyFavoriteUrls.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxMyFavoriteUrls.TabIndex = 3;
			this.pictureBoxMyFavoriteUrls.TabStop = false;
			this.pictureBoxMyFavoriteUrls.Click += new System.EventHandler(this.onMyFavoriteURLs_Click);
			// 
			// textBoxAddressList
			// 
			this.textBoxAddressList.AcceptsReturn = true;
			this.textBoxAddressList.Location = new System.Drawing.Point(56, 62);
			this.textBoxAddressList.Multiline = true;
			this.textBoxAddressList.Name = "textBoxAddressList";
			this.textBoxAddressList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxAddressList.Size = new System.Drawing.Size(452, 164);
			this.textBoxAddressList.TabIndex = 0;
			this.textBoxAddressList.Text = "http://";
			this.textBoxAddressList.WordWrap = false;
			// 
			// labelStartAddress
			// 
			this.labelStartAddress.Location = new System.Drawing.Point(56, 24);
			this.labelStartAddress.Name = "labelStartAddress";
			this.labelStartAddress.Size = new System.Drawing.Size(424, 32);
			this.labelStartAddress.TabIndex = 1;
			this.labelStartAddress.Text = "Enter the Internet addresses to start exploring from, one per line.";
			// 
			// pictureBoxStartingAddresses
			// 
			this.pictureBoxStartingAddresses.Location = new System.Drawing.Point(12, 24);
			this.pictureBoxStartingAddresses.Name = "pictureBoxStartingAddresses";
			this.pictureBoxStartingAddresses.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxStartingAddresses.TabIndex = 2;
			this.pictureBoxStartingAddresses.TabStop = false;
			// 
			// groupBoxAccount
			// 
			this.groupBoxAccount.Controls.Add(this.textBoxPassword);
			this.groupBoxAccount.Controls.Add(this.labelPassword);
			this.groupBoxAccount.Controls.Add(this.textBoxLoginName);
			this.groupBoxAccount.Controls.Add(this.labelUserName);
			this.groupBoxAccount.Controls.Add(this.labelUserAuthenticationInfo);
			this.groupBoxAccount.Controls.Add(this.pictureBoxUserAuthentication);
			this.groupBoxAccount.Location = new System.Drawing.Point(15, 275);
			this.groupBoxAccount.Name = "groupBoxAccount";
			this.groupBoxAccount.Size = new System.Drawing.Size(520, 135);
			this.groupBoxAccount.TabIndex = 1;
			this.groupBoxAccount.TabStop = false;
			this.groupBoxAccount.Text = "User authentication";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(140, 94);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
			this.textBoxPassword.TabIndex = 3;
			this.textBoxPassword.Text = "";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(56, 97);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(80, 16);
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = "Password:";
			// 
			// textBoxLoginName
			// 
			this.textBoxLoginName.Location = new System.Drawing.Point(140, 64);
			this.textBoxLoginName.Name = "textBoxLoginName";
			this.textBoxLoginName.Size = new System.Drawing.Size(200, 20);
			this.textBoxLoginName.TabIndex = 1;
			this.textBoxLoginName.Text = "";
			// 
			// labelUserName
			// 
			this.labelUserName.Location = new System.Drawing.Point(56, 67);
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.Size = new System.Drawing.Size(80, 16);
			this.labelUserName.TabIndex = 0;
			this.labelUserName.Text = "User name:";
			// 
			// labelUserAuthenticationInfo
			// 
			this.labelUserAuthenticationInfo.Location = new System.Drawing.Point(56, 24);
			this.labelUserAuthenticationInfo.Name = "labelUserAuthenticationInfo";
			this.labelUserAuthenticationInfo.Size = new System.Drawing.Size(452, 32);
			this.labelUserAuthenticationInfo.TabIndex = 4;
			this.labelUserAuthenticationInfo.Text = "If the Web site asks for a login, enter the user name and password here; otherwis" +
				"e leave them blank.";
			// 
			// pictureBoxUserAuthentication
			// 
			this.pictureBoxUserAuthentication.Location = new System.Drawing.Point(12, 24);
			this.pictureBoxUserAuthentication.Name = "pictureBoxUserAuthentication";
			this.pictureBoxUserAuthentication.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxUserAuthentication.TabIndex = 5;
			this.pictureBoxUserAuthentication.TabStop = false;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// NewProjectStartingAddressStepForm
			// 
			this.Controls.Add(this.mainPanel);
			this.Name = "NewProjectStartingAddressStepForm";
			this.Size = new System.Drawing.Size(550, 430);
			this.mainPanel.ResumeLayout(false);
			this.groupBoxAddress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMyFavoriteUrls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxStartingAddresses)).EndInit();
			this.groupBoxAccount.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserAuthentication)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
