/*
 * Shows the wizard step where the user picks typical or custom project creation and, for typical,
 * a save directory. The constructor takes the shared project context from the creator form and
 * prefills the directory from the application's save preference. When the wizard advances, the
 * chosen mode is reported back to the creator form. For typical, the typed directory is also
 * passed to NewProjectPreferenceStepForm.setSaveDirectory with the project's save preference and
 * this control, and that call's result decides whether the step may be left. The two radio
 * handlers switch the save directory group on and off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using Velrinia.Utility.Windows;
using Velrinia.WebSpider;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Summary description for NewProjectCreatorOptionStepForm.
	/// </summary>
	public class NewProjectCreatorOptionStepForm : UserControl, INewProjectStepForm
	{
		private GroupBox groupBoxOption;
		private RadioButton radioButtonTypical;
		private Label labelTypicalHint;
		private GroupBox groupBoxSaveDirectory;
		private Button buttonSaveDirectoryBrowse;
		private TextBox textBoxSaveDirectory;
		private RadioButton radioButtonCustom;
		private Label labelCustomHint;
		private NewProjectCreatorForm newProjectCreatorForm;
		/// <summary>
		/// Taken from the creator form in the constructor; only the typical path writes into its
		/// save preference.
		/// </summary>
		private ProjectContext projectContext = null;
		private System.ComponentModel.Container components = null;

		public NewProjectCreatorOptionStepForm(NewProjectCreatorForm creatorForm, 
			InternetSpiderDownload mainApp)
		{
			this.newProjectCreatorForm = creatorForm;
			this.projectContext = creatorForm.getProjectContext();

			InitializeComponent();

			// The hint texts are set after InitializeComponent because the labels exist only from
			// then on.
			labelTypicalHint.Text = "Choose this option to create a new project with the default project "
				+ "configuration.  It's recommended to new users.";
			labelCustomHint.Text = "Choose this option to create a new project with your own preferences.  You will "
				+ "have full control in creating this new project.  It's recommended to experienced users.";
			// The shown directory starts from the application-wide preference, not from the
			// project context, so the project receives it only when the typical path runs.
			textBoxSaveDirectory.Text = 
				mainApp.getApplicationContext().preferences.savePreference.getSaveDirectory();
			WinXPControlStyle.apply(Controls);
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxOption = new System.Windows.Forms.GroupBox();
			this.labelCustomHint = new System.Windows.Forms.Label();
			this.radioButtonCustom = new System.Windows.Forms.RadioButton();
			this.groupBoxSaveDirectory = new System.Windows.Forms.GroupBox();
			this.buttonSaveDirectoryBrowse = new System.Windows.Forms.Button();
			this.textBoxSaveDirectory = new System.Windows.Forms.TextBox();
			this.labelTypicalHint = new System.Windows.Forms.Label();
			this.radioButtonTypical = new System.Windows.Forms.RadioButton();
			this.groupBoxOption.SuspendLayout();
			this.groupBoxSaveDirectory.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxOption
			// 
			this.groupBoxOption.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.labelCustomHint,
																						  this.radioButtonCustom,
																						  this.groupBoxSaveDirectory,
																						  this.labelTypicalHint,
																						  this.radioButtonTypical});
			this.groupBoxOption.Location = new System.Drawing.Point(15, 20);
			this.groupBoxOption.Name = "groupBoxOption";
			this.groupBoxOption.Size = new System.Drawing.Size(384, 260);
			this.groupBoxOption.TabIndex = 0;
			this.groupBoxOption.TabStop = false;
			this.groupBoxOption.Text = "Project creator option";
			// 
			// labelCustomHint
			// 
			this.labelCustomHint.Location = new System.Drawing.Point(64, 194);
			this.labelCustomHint.Name = "labelCustomHint";
			this.labelCustomHint.Size = new System.Drawing.Size(312, 40);
			this.labelCustomHint.TabIndex = 4;
			// 
			// radioButtonCustom
			// 
			this.radioButtonCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonCustom.Location = new System.Drawing.Point(48, 170);
			this.radioButtonCustom.Name = "radioButtonCustom";
			this.radioButtonCustom.TabIndex = 3;
			this.radioButtonCustom.Text = "Custom";
			this.radioButtonCustom.CheckedChanged += new System.EventHandler(this.radioButtonCustom_CheckedChanged);
			// 
			// groupBoxSaveDirectory
			// 
			this.groupBoxSaveDirectory.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.buttonSaveDirectoryBrowse,
																								this.textBoxSaveDirectory});
			this.groupBoxSaveDirectory.Location = new System.Drawing.Point(64, 95);
			this.groupBoxSaveDirectory.Name = "groupBoxSaveDirectory";
			this.groupBoxSaveDirectory.Size = new System.Drawing.Size(304, 54);
			this.groupBoxSaveDirectory.TabIndex = 2;
			this.groupBoxSaveDirectory.TabStop = false;
			this.groupBoxSaveDirectory.Text = "Save directory";
			// 
			// buttonSaveDirectoryBrowse
			// 
			this.buttonSaveDirectoryBrowse.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonSaveDirectoryBrowse.Location = new System.Drawing.Point(270, 24);
			this.buttonSaveDirectoryBrowse.Name = "buttonSaveDirectoryBrowse";
			this.buttonSaveDirectoryBrowse.Size = new System.Drawing.Size(24, 23);
			this.buttonSaveDirectoryBrowse.TabIndex = 1;
			this.buttonSaveDirectoryBrowse.Text = "...";
			this.buttonSaveDirectoryBrowse.Click += new System.EventHandler(this.buttonSaveDirectoryBrowse_Click);
			// 
			// textBoxSaveDirectory
			// 
			this.textBoxSaveDirectory.Location = new System.Drawing.Point(8, 24);
			this.textBoxSaveDirectory.Name = "textBoxSaveDirectory";
			this.textBoxSaveDirectory.Size = new System.Drawing.Size(256, 20);
			this.textBoxSaveDirectory.TabIndex = 0;
			this.textBoxSaveDirectory.Text = "";
			// 
			// labelTypicalHint
			// 
			this.labelTypicalHint.Location = new System.Drawing.Point(64, 48);
			this.labelTypicalHint.Name = "labelTypicalHint";
			this.labelTypicalHint.Size = new System.Drawing.Size(312, 48);
			this.labelTypicalHint.TabIndex = 1;
			// 
			// radioButtonTypical
			// 
			this.radioButtonTypical.Checked = true;
			this.radioButtonTypical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonTypical.Location = new System.Drawing.Point(48, 24);
			this.radioButtonTypical.Name = "radioButtonTypical";
			this.radioButtonTypical.TabIndex = 0;
			this.radioButtonTypical.TabStop = true;
			this.radioButtonTypical.Text = "Typical";
			this.radioButtonTypical.CheckedChanged += new System.EventHandler(this.radioButtonTypical_CheckedChanged);
			// 
			// NewProjectCreatorOptionStepForm
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxOption});
			this.Name = "NewProjectCreatorOptionStepForm";
			this.Size = new System.Drawing.Size(416, 304);
			this.groupBoxOption.ResumeLayout(false);
			this.groupBoxSaveDirectory.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Returns the checked radio button so focus lands on the current choice; Typical is
		/// checked by default, so it gets focus on first display.
		/// </summary>
		public Control getActiveControl()
		{
			if(radioButtonTypical.Checked)
				return radioButtonTypical;
			else
				return radioButtonCustom;
		}

		public string getStepInfo()
		{
			return "Select the Project Creator Option";
		}

		public string getStepInfoExtra()
		{
			return "How would you like to create a new project?";
		}

		public bool updateProperties()
		{
			// Both wizard entry points run the same logic, so a false from setSaveDirectory blocks
			// either one.
			return nextButtonActionPerformed();
		}

		public bool nextButtonActionPerformed()
		{
			if(radioButtonTypical.Checked)
			{
				newProjectCreatorForm.selectTypicalCreation();
				return NewProjectPreferenceStepForm.setSaveDirectory(
					textBoxSaveDirectory.Text, 
					projectContext.preferences.savePreference, this);
			}
			else
			{
				// Custom creation stores no directory here and always lets the wizard go on.
				newProjectCreatorForm.selectCustomCreation();
				return true;
			}
		}

		public void resetReferredModel()
		{
		}

		public void loadReferredModel()
		{
		}

		private void buttonSaveDirectoryBrowse_Click(object sender, EventArgs e)
		{
			string selectedFolder = BrowseForFolder.browse();
			// On null the text already in the box is kept.
			if(selectedFolder != null)
			{
				textBoxSaveDirectory.Text = selectedFolder;
			}
		}

		private void radioButtonTypical_CheckedChanged(object sender, EventArgs e)
		{
			groupBoxSaveDirectory.Enabled = true;
		}

		private void radioButtonCustom_CheckedChanged(object sender, EventArgs e)
		{
			groupBoxSaveDirectory.Enabled = false;
		}
	}
}
