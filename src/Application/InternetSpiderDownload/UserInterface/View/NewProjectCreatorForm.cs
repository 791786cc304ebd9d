using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Controller;

using Velrinia.WebSpider;
using Velrinia.Utility.Windows;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// This is the wizard for creation of a new project for downloading the information in the Internet.
	/// Or it is used for editing/update the project properties
	/// </summary>
	public partial class NewProjectCreatorForm : System.Windows.Forms.Form
	{
		private const int PROJECT_PROPERTY_STARTING_URL_INDEX = 0;
		private const int PROJECT_PROPERTY_PAGE_FILTER_INDEX = 1;
		private const int PROJECT_PROPERTY_DOWNLOAD_FILTER_INDEX = 2;
		private const int PROJECT_PROPERTY_CONFIGURATION_INDEX = 3;

		private System.Windows.Forms.Panel messagePanel;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Sequential index of the form steps
		/// </summary>
		private ushort stepIndex;

		/// <summary>
		/// The step forms of the wizard created for typical
		/// project creation.
		/// </summary>
		private INewProjectStepForm[] newProjectStepForms;
		protected ProjectContext projectContext;
		protected Velrinia.Application.InternetSpiderDownload.UserInterface.Model.ApplicationContext applicationContext;

		private System.Windows.Forms.GroupBox groupBoxBottom;
		private System.Windows.Forms.GroupBox groupBoxTop;
		private System.Windows.Forms.Label labelStepInfo;
		private System.Windows.Forms.Label labelStepInfoExtra;
		private System.Windows.Forms.Panel panelContentHolder;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel mainPanel;
		private System.Windows.Forms.PictureBox pictureBoxLeft;

		private InternetSpiderDownload mainApp;
		/// <summary>
		/// The step forms of the wizard created for typical
		/// project creation.
		/// </summary>
		private INewProjectStepForm[] typicalStepForms;
		private System.Windows.Forms.Button buttonRunLater;
		private PictureBox pictureBoxIcon;
		private ImageList imageListControlPanel;
		private ImageList imageListProjectPropertiesIcon;

		/// <summary>
		/// The step forms of the wizard created for custom
		/// project creation.
		/// </summary>
		private INewProjectStepForm[] customStepForms;

		/// <summary>
		/// This is the constructor for the new project form
		/// </summary>
		public NewProjectCreatorForm(InternetSpiderDownload mainApp)
		{
			InitializeComponent();
			this.mainApp = mainApp;
			// None keeps the dialog open between steps; only a finished save or Cancel sets a
			// closing result.
			this.DialogResult = DialogResult.None;
			projectContext = new ProjectContext();
			// copy the preferences from the ones from applicationContext
			projectContext.preferences = (Preferences)mainApp.getApplicationContext().preferences.Clone();
			applicationContext = mainApp.getApplicationContext();
			this.stepIndex = 0; // starting step
			createNewProjectSteps();
			initForm();
			WinXPControlStyle.apply(this.Controls);
		}

		/**
		 * This is the constructor for setting up the project properties
		 */
		public NewProjectCreatorForm(ProjectContext projectContext, InternetSpiderDownload mainApp) 
		{
			// This path skips initForm and the wizard steps entirely; showProjectPropertyMode
			// calls InitializeComponent itself and builds its own step list.
			this.projectContext = projectContext;
			this.mainApp = mainApp;
			this.applicationContext = mainApp.getApplicationContext();
			showProjectPropertyMode();
		}

		public ProjectContext getProjectContext() 
		{
			return projectContext;
		}


		/**
		 * Create the series of wizard forms (typical & custom modes)
		 */
		protected void createNewProjectSteps() 
		{
			
			// The option step comes first in both modes, so switching between typical and custom
			// there keeps stepIndex 0 valid in either array.
			INewProjectStepForm npf = new NewProjectCreatorOptionStepForm(this, this.mainApp);
			INewProjectStepForm npssf = new NewProjectStartingAddressStepForm(this.mainApp, this.projectContext);
			INewProjectStepForm npsffc = new NewProjectPageFilterStepForm(projectContext);
			INewProjectStepForm npdsf = new NewProjectDownloadFilterStepForm(projectContext, mainApp);
			INewProjectStepForm npprf = new NewProjectPreferenceStepForm(this.projectContext);
			((NewProjectPreferenceStepForm)npprf).Location = new Point(15, 20);
			
			// The typical array lacks the page filter and preference steps; those steps still
			// update the shared projectContext when custom is chosen.
			this.typicalStepForms = new INewProjectStepForm[]{npf, npssf, npdsf};
			this.customStepForms = new INewProjectStepForm[]{npf, npssf, npsffc, npdsf, npprf};
			this.newProjectStepForms = this.typicalStepForms;
		}

		public void selectTypicalCreation() 
		{
			this.newProjectStepForms = this.typicalStepForms;
		}

		/**
		 * Select the custom creation of the new project.
		 * This gets the whole wrapped-forms in the array.
		 */
		public void selectCustomCreation() 
		{
			this.newProjectStepForms = this.customStepForms;
		}
		/// <summary>
		/// This is manual dispose function which is used for the wrapped 
		/// step forms manual cleanup. Wrapping Dispose() function isn't
		/// supported by .NET.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null) 
				{
					this.components.Dispose();
				}
				// Only customStepForms is disposed because it contains every step, typical ones
				// included; disposing both arrays would dispose the shared steps twice. Project
				// properties has no wizard steps, only its own pages.
				INewProjectStepForm[] stepForms = this.customStepForms != null ? this.customStepForms : this.newProjectStepForms;
				if (stepForms != null)
				{
					foreach(INewProjectStepForm form in stepForms) 
					{
						form.dispose();
					}
				}
			}
			base.Dispose( disposing );
		}

		protected void loadStepInfo(INewProjectStepForm npsf) 
		{
			this.labelStepInfo.Text = npsf.getStepInfo();
			this.labelStepInfoExtra.Text = npsf.getStepInfoExtra();
		}

		/**
		 * Initial loading of the new project form
		 */
        protected void initForm() 
		{
			updateFormText(); // dsiplays which step is being used.
			this.buttonBack.Visible = false; // cannot go back because this the first page.
			loadStepInfo(this.newProjectStepForms[0]);
			mainPanel.Controls.Add((UserControl)this.newProjectStepForms[0]);
			refreshActiveControl();
		}

		/**
		 * Update every time the pages change, the showing
		 * of active control are refreshed.
		 */
		protected void refreshActiveControl() 
		{
			this.ActiveControl = newProjectStepForms[this.stepIndex].getActiveControl();
			newProjectStepForms[this.stepIndex].getActiveControl().Focus();
			((UserControl)newProjectStepForms[this.stepIndex]).Validate();
			this.Validate();
			// AcceptButton must be set by the designer, since this is called for every step.
			this.AcceptButton.NotifyDefault(true);
		}

		/**
		 * Update the form text, current step count and usable
		 * step forms.
		 */
		protected void updateFormText() 
		{
			// Uses the currently selected array, so the total changes from 3 to 5 after the custom
			// mode is chosen.
			this.Text = "New Project Creator - Step " + (this.stepIndex+1) + " of " + this.newProjectStepForms.Length;
		}

		protected void clearStepView() 
		{
			this.mainPanel.Controls.Clear();
		}

		protected void setStepView(INewProjectStepForm step) 
		{
            this.clearStepView();
			this.mainPanel.Controls.Add(((UserControl)step));
		}

		protected void loadStepView() 
		{
			bool backVisible;
			if(this.stepIndex!=0) 
			{
				backVisible = this.buttonBack.Visible = true;
			}
			else 
			{
				backVisible = this.buttonBack.Visible = false;
			}
			// At step 0 the Next text and Run Later button are left as they are; this relies on
			// the designer's starting state.
			if(backVisible) 
			{
				// The last step turns Next into "Run Now", which buttonNext_Click then handles as
				// save and start.
				if(this.stepIndex == (this.newProjectStepForms.Length - 1)) 
				{
					this.buttonNext.Text = "Run Now";
					this.buttonRunLater.Visible = true;
				} 
				else 
				{
					this.buttonNext.Text = "Next >";
                    this.buttonRunLater.Visible = false;
				}
			}
			INewProjectStepForm step = this.newProjectStepForms[this.stepIndex];
			this.clearStepView();
			mainPanel.Controls.Add((UserControl)step);
			this.PerformLayout();
		}

		/// <summary>
		/// Clear the current used wizard step form,
		/// and revert to the previous form.
		/// </summary>
		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			// Back is hidden at step 0, so the unsigned stepIndex is never decremented below zero
			// here.
			this.stepIndex--;
			updateFormText();
			loadStepInfo(newProjectStepForms[this.stepIndex]);
			loadStepView();
			refreshActiveControl();
			this.DialogResult = DialogResult.None;
		}

		/// <summary>
		/// Clear the current used wizard step form,
		/// and proceed to the next form.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			bool countinueFlag = newProjectStepForms[this.stepIndex].nextButtonActionPerformed();
            // The last step's data has already been saved into the model above before the project
            // is written to disk.
            if(this.stepIndex == (this.newProjectStepForms.Length - 1)) 
			{
				if(countinueFlag)  
				{
					// go save the new project
					if(!FileActions.handleCommandSaveProjectAs(this.projectContext, null, mainApp) ) 
					{
						this.DialogResult = DialogResult.None;
						return;
					}
                    if(mainApp!=null  &&  ((IHD)mainApp).hdc()) 
					{
						((IHD)mainApp).hdact();
					}
					// The contexts are cleared first and only then set to the new project, so the
					// project state is set to NEW before the controllers see it.
					mainApp.updateContexts(null, null, null);
					// update the current state as new
					projectContext.currentState = ProjectContext.RUNNING;
					// update the contexts
					mainApp.updateContexts(this.projectContext, null, null);
					// update the appearance of the application.
					mainApp.viewProjectInfo();
					// display the save directory
					mainApp.setBrowserAddress(this.projectContext.getPreferences().savePreference.getSaveDirectory());
					this.DialogResult = DialogResult.OK;
					return;
				}
			}
			// On the last step a false flag falls through here and does not advance, so the index
			// never passes the end of the array.
			if(countinueFlag==true) 
			{
				this.stepIndex++;
				updateFormText();
				loadStepInfo(newProjectStepForms[this.stepIndex]);
				loadStepView();
				refreshActiveControl();
			}
			this.DialogResult = DialogResult.None;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void buttonRunLater_Click(object sender, System.EventArgs e)
		{
			// advance to next step...
			bool next = newProjectStepForms[this.stepIndex].nextButtonActionPerformed();
			if(!next) 
			{
                this.DialogResult = DialogResult.None;
				return;
			}
			if(FileActions.handleCommandSaveProjectAs(this.projectContext, null, mainApp)) 
			{
				// update only the contexts if no working file exists.
				if(!mainApp.isWorkingProjectExisted()) 
				{
					mainApp.updateContexts(this.projectContext, null, null);
				}
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// This utility function is used for caching the Controls of a 
		/// reusable user control (tab page). Since controls of a User
		/// Control can be child of the user control or its super-parent,
		/// caching just the Controls of the User Control is allowing the
		/// super-parent's components left behind in display.
		/// </summary>
		/// PARAM:
		///   c - control to get the Controls of its top most parent.
	    /// RETURN: Control object ; this object is unknown object just to cache the
		///         controls of the other control.
		public static Control getTopMostParent(UserControl c) 
		{
			// Climbs to the control with no parent, which is usually the Form; a control with no
			// parent returns null.
			Control p = c.Parent;
			Control gp = p;
			while(p != null) 
			{
				gp = p;
				p = p.Parent;
			}
			return gp;
		}

		public static void loadImage(Button button, string path) 
		{
            try 
			{
                button.Image = System.Drawing.Image.FromFile(path);
			}
			catch(Exception e) 
			{
			}
		}

		/**
		 * Method wrapper for the control panel background color
		 */
		public static Color getControlPanelBackgroundColor() 
		{
			return Color.FromArgb(128, 128, 128);
		}

		protected void loadProjectPropertyImage(Button b, int propertyIndex) 
		{
			b.Image = this.imageListControlPanel.Images[propertyIndex];
		}

		protected void loadProjectPropertyControlPanel() 
		{
            Panel p = new System.Windows.Forms.Panel();
			p.BackColor = NewProjectCreatorForm.getControlPanelBackgroundColor();
			p.BorderStyle = BorderStyle.Fixed3D;
			p.Location = new Point(10, 10);
			p.Size = new Size(this.panelLeft.Width - 20, this.panelLeft.Height - 20);
			int buttonWidth = p.Size.Width - 20;
			// Four buttons share the height left after five 10-pixel gaps and margins; for a
			// height of 460 each is 100.
			int buttonHeight = (p.Size.Height - 60)/4;
			// create the buttons shown in the page.
			Button buttonStartingAddress = new Button();
			Button buttonPageFilter = new Button();
			Button buttonDownloadFilter = new Button();
			Button buttonConfig = new Button();
			Button[] buttons = new Button[]{ buttonStartingAddress, 
				                             buttonPageFilter, 
											 buttonDownloadFilter,
											 buttonConfig};
			this.panelLeft.Controls.Clear();
			buttonStartingAddress.Text = "Starting Addresses";
			buttonPageFilter.Text = "Page Filters";
			buttonDownloadFilter.Text = "Download Filters";
			buttonConfig.Text = "Configuration";
			// Image index i matches the PROJECT_PROPERTY_* index i, as does the button order in
			// the array.
			this.loadProjectPropertyImage(buttonStartingAddress, 0);
			this.loadProjectPropertyImage(buttonPageFilter, 1);
			this.loadProjectPropertyImage(buttonDownloadFilter, 2);
			this.loadProjectPropertyImage(buttonConfig, 3);
			buttonStartingAddress.Click += new EventHandler(this.projectPropertiesStartingAddressButtonClicked);
			buttonPageFilter.Click += new EventHandler(this.projectPropertiesPageFiltersButtonClicked);
			buttonDownloadFilter.Click += new EventHandler(this.projectPropertiesDownloadFiltersButtonClicked);
			buttonConfig.Click += new EventHandler(this.projectPropertiesConfigurationButtonClicked);
				
			// formatting
			int locY = 10;
			foreach(Button b in buttons)
			{
				b.Location = new Point(10, locY);
				b.Size = new Size(buttonWidth, buttonHeight);
				b.FlatStyle = FlatStyle.Flat;
				b.ImageAlign = ContentAlignment.TopCenter;
				b.TextAlign = ContentAlignment.BottomCenter;
				b.ForeColor = System.Drawing.Color.White;
				locY = locY + buttonHeight + 10;
			}
			p.Controls.AddRange(buttons);
			
			this.panelLeft.Controls.Add(p);
		}
		/**
		 * Override the current wizards forms for project properties.
		 * These new forms are valid, only for "reference to same model"
		 * purpose.
		 */
		protected void createProjectPropertiesForms() 
		{
			INewProjectStepForm npssf = new NewProjectStartingAddressStepForm(this.mainApp, this.projectContext);
			INewProjectStepForm npsffc = new NewProjectPageFilterStepForm(this.projectContext);
			INewProjectStepForm npdsf = new NewProjectDownloadFilterStepForm(this.projectContext, this.mainApp);
			INewProjectStepForm npprf = new NewProjectPreferenceStepForm(this.projectContext);
			((NewProjectPreferenceStepForm)npprf).Location = new Point(15, 20); // adjust the page2 location
			// Property mode has four pages in the same order as the control panel buttons and
			// image indices.
			this.newProjectStepForms = new INewProjectStepForm[]{ npssf, npsffc, npdsf, npprf };
			foreach(INewProjectStepForm npsf in this.newProjectStepForms) 
			{
				npsf.loadReferredModel(); // load the contents from the project context.
			}
		}

		/**
		 * reconfigure this New Project Creator as Modification Page of the Project properties.
		 * Since we are using modally method, we don't need to have complete clone of this, but
		 * just overriding the parameter of this project creator.
		 */
		protected void showProjectPropertyMode() 
		{
			// Must come before createProjectPropertiesForms and the control panel, which use
			// designer controls.
			InitializeComponent();
			this.createProjectPropertiesForms();
			this.Text = "Project Properties";
			this.labelStepInfo.Text = "View or Modify the Project Properties";
			this.labelStepInfoExtra.Text = "Select any project property to view or modify.  Click 'OK' to accept changes when done.";
			this.pictureBoxIcon.Image = this.imageListProjectPropertiesIcon.Images[0];
			Button bttOK = new Button();
			bttOK.Location = this.buttonNext.Location;
			bttOK.FlatStyle = FlatStyle.System;
			this.buttonCancel.FlatStyle = FlatStyle.System;
			this.Controls.Remove(this.buttonRunLater);
			this.Controls.Remove(this.buttonBack);
			this.Controls.Remove(this.buttonNext);
			bttOK.Text = "OK";
			bttOK.Click += new EventHandler(this.projectPropertiesOKButtonClicked);
			this.Controls.Add(bttOK);
			this.loadProjectPropertyControlPanel();
			loadProjectProperty(0);
			this.AcceptButton = bttOK;
		}

		protected void loadProjectProperty(int index) 
		{
			this.setStepView(this.newProjectStepForms[index]);
			this.setProjectPropertiesControlPanelButtonColor(index);
		}

		protected void projectPropertiesOKButtonClicked(Object sender, EventArgs args) 
		{
			lock(this.projectContext) 
			{
				// cache all the views, to get their values to model.
				for(int i = 0; i < this.newProjectStepForms.Length; i++)
				{
					loadProjectProperty(i);
					if(!this.newProjectStepForms[i].updateProperties()) 
					{
						loadProjectProperty(i);
						this.DialogResult = DialogResult.None;
						return;
					}
				}
                // modified flag
				this.projectContext.isModified = true;
				// inform this new model to other controllers
				mainApp.updateContexts(this.projectContext, 
					mainApp.getParsingController(),
					mainApp.getDownloadController());
			} // end lock
			// close dialog
			this.DialogResult = DialogResult.OK;
		}

		protected void setProjectPropertiesControlPanelButtonColor(int propertyIndex) 
		{
			// The control panel is the only child of panelLeft, and its buttons are in property
			// index order.
			foreach(Control c in this.panelLeft.Controls[0].Controls) 
			{
				c.BackColor = NewProjectCreatorForm.getControlPanelBackgroundColor();
			}
			this.panelLeft.Controls[0].Controls[propertyIndex].BackColor = System.Drawing.Color.FromArgb(133, 146, 181);
		}

		protected void projectPropertiesStartingAddressButtonClicked(Object sender, EventArgs args) 
		{
			loadProjectProperty(0);
		}

		protected void projectPropertiesPageFiltersButtonClicked(Object sender, EventArgs args) 
		{
			loadProjectProperty(1);
		}

		protected void projectPropertiesDownloadFiltersButtonClicked(Object sender, EventArgs args) 
		{
			loadProjectProperty(2);
		}

		protected void projectPropertiesConfigurationButtonClicked(Object sender, EventArgs args) 
		{
			loadProjectProperty(3);
		}
	}
}
