namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	public sealed partial class RegistrationForm {
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.labelThankyou = new System.Windows.Forms.Label();
			this.labelUserObligation = new System.Windows.Forms.Label();
			this.labelRegInstruction = new System.Windows.Forms.Label();
			this.labelRegInstruction2 = new System.Windows.Forms.Label();
			this.labelUserName = new System.Windows.Forms.Label();
			this.labelRegKey = new System.Windows.Forms.Label();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.textBoxRegistrationKey = new System.Windows.Forms.TextBox();
			this.buttonRegister = new System.Windows.Forms.Button();
			this.buttonBuyNow = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Location = new System.Drawing.Point(12, 12);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(48, 48);
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// labelThankyou
			// 
			this.labelThankyou.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelThankyou.Location = new System.Drawing.Point(72, 12);
			this.labelThankyou.Name = "labelThankyou";
			this.labelThankyou.Size = new System.Drawing.Size(344, 16);
			this.labelThankyou.TabIndex = 1;
			this.labelThankyou.Text = "Thank you for evaluating ";
			// 
			// labelUserObligation
			// 
			this.labelUserObligation.Location = new System.Drawing.Point(72, 32);
			this.labelUserObligation.Name = "labelUserObligation";
			this.labelUserObligation.Size = new System.Drawing.Size(344, 32);
			this.labelUserObligation.TabIndex = 2;
			this.labelUserObligation.Text = "To keep using this program after its evaluation period, you must register it.";
			// 
			// labelRegInstruction
			// 
			this.labelRegInstruction.Location = new System.Drawing.Point(12, 72);
			this.labelRegInstruction.Name = "labelRegInstruction";
			this.labelRegInstruction.Size = new System.Drawing.Size(404, 16);
			this.labelRegInstruction.TabIndex = 3;
			this.labelRegInstruction.Text = "If you have bought the program, enter your registration information below.";
			// 
			// labelRegInstruction2
			// 
			this.labelRegInstruction2.Location = new System.Drawing.Point(12, 90);
			this.labelRegInstruction2.Name = "labelRegInstruction2";
			this.labelRegInstruction2.Size = new System.Drawing.Size(404, 16);
			this.labelRegInstruction2.TabIndex = 4;
			this.labelRegInstruction2.Text = "Otherwise click Buy Now to order it online.";
			// 
			// labelUserName
			// 
			this.labelUserName.Location = new System.Drawing.Point(12, 120);
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.Size = new System.Drawing.Size(100, 16);
			this.labelUserName.TabIndex = 5;
			this.labelUserName.Text = "User name";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Location = new System.Drawing.Point(120, 117);
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size(296, 20);
			this.textBoxUserName.TabIndex = 6;
			this.textBoxUserName.Text = "";
			// 
			// labelRegKey
			// 
			this.labelRegKey.Location = new System.Drawing.Point(12, 148);
			this.labelRegKey.Name = "labelRegKey";
			this.labelRegKey.Size = new System.Drawing.Size(100, 16);
			this.labelRegKey.TabIndex = 7;
			this.labelRegKey.Text = "Registration key";
			// 
			// textBoxRegistrationKey
			// 
			this.textBoxRegistrationKey.Location = new System.Drawing.Point(120, 145);
			this.textBoxRegistrationKey.Name = "textBoxRegistrationKey";
			this.textBoxRegistrationKey.Size = new System.Drawing.Size(296, 20);
			this.textBoxRegistrationKey.TabIndex = 8;
			this.textBoxRegistrationKey.Text = "";
			// 
			// buttonRegister
			// 
			this.buttonRegister.Location = new System.Drawing.Point(120, 184);
			this.buttonRegister.Name = "buttonRegister";
			this.buttonRegister.TabIndex = 9;
			this.buttonRegister.Text = "Register";
			this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
			// 
			// buttonBuyNow
			// 
			this.buttonBuyNow.Location = new System.Drawing.Point(208, 184);
			this.buttonBuyNow.Name = "buttonBuyNow";
			this.buttonBuyNow.TabIndex = 10;
			this.buttonBuyNow.Text = "Buy Now";
			this.buttonBuyNow.Click += new System.EventHandler(this.buttonBuyNow_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(296, 184);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// RegistrationForm
			// 
			this.AcceptButton = this.buttonRegister;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(430, 222);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonBuyNow);
			this.Controls.Add(this.buttonRegister);
			this.Controls.Add(this.textBoxRegistrationKey);
			this.Controls.Add(this.labelRegKey);
			this.Controls.Add(this.textBoxUserName);
			this.Controls.Add(this.labelUserName);
			this.Controls.Add(this.labelRegInstruction2);
			this.Controls.Add(this.labelRegInstruction);
			this.Controls.Add(this.labelUserObligation);
			this.Controls.Add(this.labelThankyou);
			this.Controls.Add(this.pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistrationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
