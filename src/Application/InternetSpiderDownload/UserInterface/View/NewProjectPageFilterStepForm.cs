/*
 * Wizard step that maps two combo boxes onto the project's parsing constraints: the exploration
 * depth, and whether hosts other than the main server may be followed. loadReferredModel copies
 * the stored values into the combos. nextButtonActionPerformed, also used by updateProperties,
 * writes them back, storing -1 for a depth that could not be parsed. resetReferredModel restores
 * the constraint defaults. Each of the three filter buttons opens a modal AdditionalFilterForm on
 * the same project context, two of them preselecting a tab, and disposes the form once it closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.Utility.Windows;
using Velrinia.WebSpider;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Summary description for NewProjectPageFilterStepForm.
	/// </summary>
	public partial class NewProjectPageFilterStepForm : UserControl, INewProjectStepForm
	{
        private System.Windows.Forms.GroupBox groupBoxExplorationDepth;
        private System.Windows.Forms.GroupBox groupBoxHost;
        private System.Windows.Forms.Label labelExplorationDepthQuestion;
        private System.Windows.Forms.ComboBox comboBoxExplorationDepth;
        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.Label labelHostQuestion;
        private System.Windows.Forms.ComboBox comboBoxHosts;
        private System.Windows.Forms.Label labelDescriptionFilter;
        private System.Windows.Forms.Label labelURLFilter;
        private System.Windows.Forms.Label labelFileNameFilter;
        private System.Windows.Forms.Button buttonDescriptionFilter;
        private System.Windows.Forms.Button buttonURLFilter;
        private System.Windows.Forms.Button buttonFileNameFilter;
		/// <summary>
		/// Shared with the rest of the wizard; every read and write in this control goes through
		/// its parsingConstrains.
		/// </summary>
		private ProjectContext projectContext = null;
		private System.Windows.Forms.GroupBox groupBoxAdditionalFilters;
		private System.Windows.Forms.Label labelExplorationDepthInfo;
		private System.Windows.Forms.PictureBox pictureBoxExploration;
		private System.Windows.Forms.PictureBox pictureBoxServer;
		private System.Windows.Forms.PictureBox pictureBoxFilter;
		private System.ComponentModel.Container components = null;

		public NewProjectPageFilterStepForm(ProjectContext cc)
		{
			this.projectContext = cc;

			InitializeComponent();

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

		public void dispose()
		{
			Dispose(true);
		}

		public string getStepInfo()
		{
			return "Define the Page Filters";
		}

		public string getStepInfoExtra()
		{
			return "What kind of Web pages would you like to lookup resources from?";
		}

		public bool updateProperties()
		{
			return nextButtonActionPerformed();
		}

		public bool nextButtonActionPerformed()
		{
			try
			{
				// Text such as "3" becomes depth 3. Text that short.Parse rejects lands in the
				// catch and is stored as -1: a word, an empty box, or "40000", which overflows a
				// short.
				projectContext.parsingConstrains.depth = short.Parse(comboBoxExplorationDepth.Text);
			}
			catch(Exception)
			{
				projectContext.parsingConstrains.depth = -1;
			}

			// Only the exact, case-sensitive text "No" sets main-server-only; "Yes", "no" or an
			// empty box all clear it.
			if(comboBoxHosts.Text.Equals("No"))
			{
				projectContext.parsingConstrains.isMainServerOnly = true;
			}
			else
			{
				projectContext.parsingConstrains.isMainServerOnly = false;
			}

			// This step never blocks the wizard; bad depth input is turned into -1 instead of an
			// error.
			return true;
		}

		public Control getActiveControl()
		{
			return comboBoxExplorationDepth;
		}

		public void resetReferredModel()
		{
			projectContext.getParsingConstrains().resetDefaults();
		}

		public void loadReferredModel()
		{
			// -1 is shown as the first combo entry rather than as a number, mirroring how
			// unparsable text is saved.
			if(projectContext.parsingConstrains.depth == -1)
			{
				comboBoxExplorationDepth.SelectedIndex = 0;
			}
			else
			{
				comboBoxExplorationDepth.Text = projectContext.parsingConstrains.depth.ToString();
			}

			if(projectContext.parsingConstrains.isMainServerOnly)
			{
				comboBoxHosts.Text = "No";
			}
			else
			{
				comboBoxHosts.Text = "Yes";
			}
		}

		private void buttonDescriptionFilter_Click(object sender, EventArgs e)
		{
			// The form receives projectContext by ref and can edit it while shown; ShowDialog
			// blocks until it closes, and the form is disposed after that.
			AdditionalFilterForm afForm = new AdditionalFilterForm(1, ref projectContext);
			afForm.ShowDialog(this);
			afForm.Dispose();
		}

		private void buttonURLFilter_Click(object sender, EventArgs e)
		{
			// Same as the description filter dialog, except that the URL filter tab is selected
			// before the form is shown.
			AdditionalFilterForm afForm = new AdditionalFilterForm(1, 
				ref projectContext);
			afForm.selectTabPageURLFilters();
			afForm.ShowDialog(this);
			afForm.Dispose();
		}

		private void buttonFileNameFilter_Click(object sender, EventArgs e)
		{
			AdditionalFilterForm afForm = new AdditionalFilterForm(1, 
				ref projectContext);
			// Same again, with the file filter tab selected first.
			afForm.selectTabPageFileFilters();
			afForm.ShowDialog(this);
			afForm.Dispose();
		}
	}
}
