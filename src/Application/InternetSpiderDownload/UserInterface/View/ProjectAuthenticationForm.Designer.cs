namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	public partial class ProjectAuthenticationForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.labelHint = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.textBoxPasswordHint = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.pictureBoxKeys = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBoxKeys
			// 
			this.pictureBoxKeys.Location = new System.Drawing.Point(12, 12);
			this.pictureBoxKeys.Name = "pictureBoxKeys";
			this.pictureBoxKeys.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxKeys.TabIndex = 0;
			this.pictureBoxKeys.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(56, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 32);
			this.label1.TabIndex = 1;
			this.label1.Text = "This project is password protected. Enter its password to open it.";
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(56, 56);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(64, 16);
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = "Password";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(120, 53);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(216, 20);
			this.textBoxPassword.TabIndex = 3;
			this.textBoxPassword.Text = "";
			// 
			// labelHint
			// 
			this.labelHint.Location = new System.Drawing.Point(56, 84);
			this.labelHint.Name = "labelHint";
			this.labelHint.Size = new System.Drawing.Size(64, 16);
			this.labelHint.TabIndex = 4;
			this.labelHint.Text = "Hint";
			// 
			// textBoxPasswordHint
			// 
			this.textBoxPasswordHint.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxPasswordHint.Location = new System.Drawing.Point(120, 81);
			this.textBoxPasswordHint.Name = "textBoxPasswordHint";
			this.textBoxPasswordHint.ReadOnly = true;
			this.textBoxPasswordHint.Size = new System.Drawing.Size(216, 20);
			this.textBoxPasswordHint.TabIndex = 5;
			this.textBoxPasswordHint.TabStop = false;
			this.textBoxPasswordHint.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(100, 116);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(190, 116);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// ProjectAuthenticationForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(352, 152);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxPasswordHint);
			this.Controls.Add(this.labelHint);
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBoxKeys);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectAuthenticationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Project Authentication";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
