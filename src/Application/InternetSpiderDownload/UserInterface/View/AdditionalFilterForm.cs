/*
 * Dialog for editing six keyword lists of one ILinkConstrain: inclusion and exclusion lists for
 * link description, URL and file name. The filter type picks the constrain from the
 * ProjectContext, with parsingConstrains for pages and downloadConstrains otherwise. The
 * constructor builds the controls, fills the hint labels, focuses the description tab, then
 * loadModel copies each enabled list into its text box, joined by spaces. OK trims, lower-cases
 * and splits every box on single spaces and writes all six lists back to the same constrain.
 * Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Velrinia.WebSpider;
using Velrinia.Utility.Windows;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View {
	/// <summary>
	/// Summary description for AdditionalFilterForm.
	/// </summary>
	public class AdditionalFilterForm : System.Windows.Forms.Form {

		/// <summary>
		/// Only PAGE_FILTER_TYPE is tested; any other value, not just DOWNLOAD_FILTER_TYPE, selects
		/// downloadConstrains in both loadModel and buttonOK_Click.
		/// </summary>
		public const int PAGE_FILTER_TYPE		= 1;
		public const int DOWNLOAD_FILTER_TYPE	= 2;

		private System.Windows.Forms.TabControl tabControlFilters;
		private System.Windows.Forms.TabPage tabPageDescriptionFilters;
		private System.Windows.Forms.TabPage tabPageURLFilters;
		private System.Windows.Forms.Label labelDescriptionInfo;
		private System.Windows.Forms.Label labelDesInc;
		private System.Windows.Forms.Label labelDesExc;
		private System.Windows.Forms.TextBox textBoxDescriptionInc;
		private System.Windows.Forms.TextBox textBoxDescriptionExc;
		private System.Windows.Forms.Label labelURLInfo;
		private System.Windows.Forms.Label labelFileNameInfo;
		private System.Windows.Forms.TextBox textBoxURLExc;
		private System.Windows.Forms.TextBox textBoxURLInc;
		private System.Windows.Forms.Label labelURLExc;
		private System.Windows.Forms.Label labelURLInc;
		private System.Windows.Forms.TextBox textBoxFileNameExc;
		private System.Windows.Forms.TextBox textBoxFileNameInc;
		private System.Windows.Forms.Label labelFileNameExc;
		private System.Windows.Forms.Label labelFileNameInc;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		private System.Windows.Forms.TabPage tabPageFileFilters;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


		// Member variables
		private int filterType;
		/// <summary>
		/// Although the constructor takes it by ref, only the reference is kept, and edits go
		/// through the constrain objects it holds. When null, the form opens empty and OK writes
		/// nothing.
		/// </summary>
		private ProjectContext projectContext;

		public AdditionalFilterForm(int filterType, ref ProjectContext cc) {

			this.filterType = filterType;
			this.projectContext = cc;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, since it attaches tips to text boxes created there.
			this.setToolTip();

			if (this.filterType == PAGE_FILTER_TYPE) {
				this.Text = "Advanced Page Filters";
			} else {
				this.Text = "Advanced Download Filters";
			}

			this.labelDescriptionInfo.Text	= this.getDescriptionFilterHint();
			this.labelURLInfo.Text			= this.getURLFilterHint();
			this.labelFileNameInfo.Text		= this.getFileFilterHint();

			this.selectTabPageDescriptionFilters();

			// Runs last so the text boxes already exist; boxes whose list is disabled keep the
			// empty text set by the designer.
			this.loadModel();

			WinXPControlStyle.apply(this.Controls);
		}

		protected void setToolTip() {
			// Assigning the container here lets Dispose release the ToolTip along with the form.
			this.components = new System.ComponentModel.Container();
			ToolTip ttt = new ToolTip(this.components);
			string strTip;

			strTip = "Enter any keywords, seperated by white spaces.\nCase is insensitive.";
			ttt.SetToolTip(this.textBoxDescriptionInc, strTip);
			ttt.SetToolTip(this.textBoxDescriptionExc, strTip);

			ttt.SetToolTip(this.textBoxURLInc, strTip);
			ttt.SetToolTip(this.textBoxURLExc, strTip);

			ttt.SetToolTip(this.textBoxFileNameInc, strTip);
			ttt.SetToolTip(this.textBoxFileNameExc, strTip);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tabControlFilters = new System.Windows.Forms.TabControl();
			this.tabPageDescriptionFilters = new System.Windows.Forms.TabPage();
			this.textBoxDescriptionExc = new System.Windows.Forms.TextBox();
			this.textBoxDescriptionInc = new System.Windows.Forms.TextBox();
			this.labelDesExc = new System.Windows.Forms.Label();
			this.labelDesInc = new System.Windows.Forms.Label();
			this.labelDescriptionInfo = new System.Windows.Forms.Label();
			this.tabPageURLFilters = new System.Windows.Forms.TabPage();
			this.textBoxURLExc = new System.Windows.Forms.TextBox();
			this.textBoxURLInc = new System.Windows.Forms.TextBox();
			this.labelURLExc = new System.Windows.Forms.Label();
			this.labelURLInc = new System.Windows.Forms.Label();
			this.labelURLInfo = new System.Windows.Forms.Label();
			this.tabPageFileFilters = new System.Windows.Forms.TabPage();
			this.textBoxFileNameExc = new System.Windows.Forms.TextBox();
			this.textBoxFileNameInc = new System.Windows.Forms.TextBox();
			this.labelFileNameExc = new System.Windows.Forms.Label();
			this.labelFileNameInc = new System.Windows.Forms.Label();
			this.labelFileNameInfo = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabControlFilters.SuspendLayout();
			this.tabPageDescriptionFilters.SuspendLayout();
			this.tabPageURLFilters.SuspendLayout();
			this.tabPageFileFilters.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlFilters
			// 
			this.tabControlFilters.Controls.Add(this.tabPageDescriptionFilters);
			this.tabControlFilters.Controls.Add(this.tabPageURLFilters);
			this.tabControlFilters.Controls.Add(this.tabPageFileFilters);
			this.tabControlFilters.Location = new System.Drawing.Point(10, 10);
			this.tabControlFilters.Name = "tabControlFilters";
			this.tabControlFilters.SelectedIndex = 0;
			this.tabControlFilters.Size = new System.Drawing.Size(414, 182);
			this.tabControlFilters.TabIndex = 0;
			// 
			// tabPageDescriptionFilters
			// 
			this.tabPageDescriptionFilters.Controls.Add(this.textBoxDescriptionExc);
			this.tabPageDescriptionFilters.Controls.Add(this.textBoxDescriptionInc);
			this.tabPageDescriptionFilters.Controls.Add(this.labelDesExc);
			this.tabPageDescriptionFilters.Controls.Add(this.labelDesInc);
			this.tabPageDescriptionFilters.Controls.Add(this.labelDescriptionInfo);
			this.tabPageDescriptionFilters.Location = new System.Drawing.Point(4, 22);
			this.tabPageDescriptionFilters.Name = "tabPageDescriptionFilters";
			this.tabPageDescriptionFilters.Size = new System.Drawing.Size(406, 156);
			this.tabPageDescriptionFilters.TabIndex = 0;
			this.tabPageDescriptionFilters.Text = "Description Filters";
			// 
			// textBoxDescriptionExc
			// 
			this.textBoxDescriptionExc.Location = new System.Drawing.Point(112, 120);
			this.textBoxDescriptionExc.Name = "textBoxDescriptionExc";
			this.textBoxDescriptionExc.Size = new System.Drawing.Size(272, 20);
			this.textBoxDescriptionExc.TabIndex = 4;
			this.textBoxDescriptionExc.Text = "";
			// 
			// textBoxDescriptionInc
			// 
			this.textBoxDescriptionInc.Location = new System.Drawing.Point(112, 88);
			this.textBoxDescriptionInc.Name = "textBoxDescriptionInc";
			this.textBoxDescriptionInc.Size = new System.Drawing.Size(272, 20);
			this.textBoxDescriptionInc.TabIndex = 3;
			this.textBoxDescriptionInc.Text = "";
			// 
			// labelDesExc
			// 
			this.labelDesExc.Location = new System.Drawing.Point(48, 120);
			this.labelDesExc.Name = "labelDesExc";
			this.labelDesExc.Size = new System.Drawing.Size(56, 23);
			this.labelDesExc.TabIndex = 2;
			this.labelDesExc.Text = "Exclusion:";
			// 
			// labelDesInc
			// 
			this.labelDesInc.Location = new System.Drawing.Point(48, 88);
			this.labelDesInc.Name = "labelDesInc";
			this.labelDesInc.Size = new System.Drawing.Size(56, 23);
			this.labelDesInc.TabIndex = 1;
			this.labelDesInc.Text = "Inclusion:";
			// 
			// labelDescriptionInfo
			// 
			this.labelDescriptionInfo.Location = new System.Drawing.Point(48, 16);
			this.labelDescriptionInfo.Name = "labelDescriptionInfo";
			this.labelDescriptionInfo.Size = new System.Drawing.Size(344, 64);
			this.labelDescriptionInfo.TabIndex = 0;
			// 
			// tabPageURLFilters
			// 
			this.tabPageURLFilters.Controls.Add(this.textBoxURLExc);
			this.tabPageURLFilters.Controls.Add(this.textBoxURLInc);
			this.tabPageURLFilters.Controls.Add(this.labelURLExc);
			this.tabPageURLFilters.Controls.Add(this.labelURLInc);
			this.tabPageURLFilters.Controls.Add(this.labelURLInfo);
			this.tabPageURLFilters.Location = new System.Drawing.Point(4, 22);
			this.tabPageURLFilters.Name = "tabPageURLFilters";
			this.tabPageURLFilters.Size = new System.Drawing.Size(406, 156);
			this.tabPageURLFilters.TabIndex = 1;
			this.tabPageURLFilters.Text = "URL Filters";
			// 
			// textBoxURLExc
			// 
			this.textBoxURLExc.Location = new System.Drawing.Point(112, 120);
			this.textBoxURLExc.Name = "textBoxURLExc";
			this.textBoxURLExc.Size = new System.Drawing.Size(272, 20);
			this.textBoxURLExc.TabIndex = 8;
			this.textBoxURLExc.Text = "";
			// 
			// textBoxURLInc
			// 
			this.textBoxURLInc.Location = new System.Drawing.Point(112, 88);
			this.textBoxURLInc.Name = "textBoxURLInc";
			this.textBoxURLInc.Size = new System.Drawing.Size(272, 20);
			this.textBoxURLInc.TabIndex = 7;
			this.textBoxURLInc.Text = "";
			// 
			// labelURLExc
			// 
			this.labelURLExc.Location = new System.Drawing.Point(48, 120);
			this.labelURLExc.Name = "labelURLExc";
			this.labelURLExc.Size = new System.Drawing.Size(56, 23);
			this.labelURLExc.TabIndex = 6;
			this.labelURLExc.Text = "Exclusion:";
			// 
			// labelURLInc
			// 
			this.labelURLInc.Location = new System.Drawing.Point(48, 88);
			this.labelURLInc.Name = "labelURLInc";
			this.labelURLInc.Size = new System.Drawing.Size(56, 23);
			this.labelURLInc.TabIndex = 5;
			this.labelURLInc.Text = "Inclusion:";
			// 
			// labelURLInfo
			// 
			this.labelURLInfo.Location = new System.Drawing.Point(48, 16);
			this.labelURLInfo.Name = "labelURLInfo";
			this.labelURLInfo.Size = new System.Drawing.Size(344, 64);
			this.labelURLInfo.TabIndex = 1;
			// 
			// tabPageFileFilters
			// 
			this.tabPageFileFilters.Controls.Add(this.textBoxFileNameExc);
			this.tabPageFileFilters.Controls.Add(this.textBoxFileNameInc);
			this.tabPageFileFilters.Controls.Add(this.labelFileNameExc);
			this.tabPageFileFilters.Controls.Add(this.labelFileNameInc);
			this.tabPageFileFilters.Controls.Add(this.labelFileNameInfo);
			this.tabPageFileFilters.Location = new System.Drawing.Point(4, 22);
			this.tabPageFileFilters.Name = "tabPageFileFilters";
			this.tabPageFileFilters.Size = new System.Drawing.Size(406, 156);
			this.tabPageFileFilters.TabIndex = 2;
			this.tabPageFileFilters.Text = "File Filters";
			// 
			// textBoxFileNameExc
			// 
			this.textBoxFileNameExc.Location = new System.Drawing.Point(112, 120);
			this.textBoxFileNameExc.Name = "textBoxFileNameExc";
			this.textBoxFileNameExc.Size = new System.Drawing.Size(272, 20);
			this.textBoxFileNameExc.TabIndex = 12;
			this.textBoxFileNameExc.Text = "";
			// 
			// textBoxFileNameInc
			// 
			this.textBoxFileNameInc.Location = new System.Drawing.Point(112, 88);
			this.textBoxFileNameInc.Name = "textBoxFileNameInc";
			this.textBoxFileNameInc.Size = new System.Drawing.Size(272, 20);
			this.textBoxFileNameInc.TabIndex = 11;
			this.textBoxFileNameInc.Text = "";
			// 
			// labelFileNameExc
			// 
			this.labelFileNameExc.Location = new System.Drawing.Point(48, 120);
			this.labelFileNameExc.Name = "labelFileNameExc";
			this.labelFileNameExc.Size = new System.Drawing.Size(56, 23);
			this.labelFileNameExc.TabIndex = 10;
			this.labelFileNameExc.Text = "Exclusion:";
			// 
			// labelFileNameInc
			// 
			this.labelFileNameInc.Location = new System.Drawing.Point(48, 88);
			this.labelFileNameInc.Name = "labelFileNameInc";
			this.labelFileNameInc.Size = new System.Drawing.Size(56, 23);
			this.labelFileNameInc.TabIndex = 9;
			this.labelFileNameInc.Text = "Inclusion:";
			// 
			// labelFileNameInfo
			// 
			this.labelFileNameInfo.Location = new System.Drawing.Point(48, 16);
			this.labelFileNameInfo.Name = "labelFileNameInfo";
			this.labelFileNameInfo.Size = new System.Drawing.Size(344, 64);
			this.labelFileNameInfo.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(136, 204);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(227, 204);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// AdditionalFilterForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(432, 237);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControlFilters);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdditionalFilterForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.tabControlFilters.ResumeLayout(false);
			this.tabPageDescriptionFilters.ResumeLayout(false);
			this.tabPageURLFilters.ResumeLayout(false);
			this.tabPageFileFilters.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region Operations

		/// <summary>
		/// Null in gives null out. Otherwise each non-empty entry is followed by one space, so
		/// {"gif", "", "jpg"} becomes "gif jpg " with a trailing space, and an empty array becomes
		/// "".
		/// </summary>
		public string getConstrainString(string[] constrains) {
			if (constrains == null) {
				return null;
			}
			string s = "";
			foreach(string i in constrains) {
				if (!i.Equals("")) {
					s = s + i + " ";
				}
			}
			return s;
		}

		public void loadModel() {
			ILinkConstrain lc;

			if (this.projectContext == null) {
				return;
			}
			// Same choice of constrain as buttonOK_Click, so the dialog reads and writes the same
			// object.
			if (this.filterType == AdditionalFilterForm.PAGE_FILTER_TYPE) {
				lc = this.projectContext.parsingConstrains;
			} else {
				lc = this.projectContext.downloadConstrains;
			}
			if (lc.IsDescriptionInclusionEnabled()) {
				this.textBoxDescriptionInc.Text = this.getConstrainString(lc.getDescriptionInclusionConstrain());
			}
			if (lc.IsDescriptionExclusionEnabled()) {
				this.textBoxDescriptionExc.Text = this.getConstrainString(lc.getDescriptionExclusionConstrain());
			}
			if (lc.IsUrlInclusionEnabled()) {
				this.textBoxURLInc.Text = this.getConstrainString(lc.getUrlInclusionConstrain());
			}
			if (lc.IsUrlExclusionEnabled()) {
				this.textBoxURLExc.Text = this.getConstrainString(lc.getUrlExclusionConstrain());
			}
			if (lc.IsFileNameInclusionEnabled()) {
				this.textBoxFileNameInc.Text = this.getConstrainString(lc.getFileNameInclusionConstrain());
			}
			if (lc.IsFileNameExclusionEnabled()) {
				this.textBoxFileNameExc.Text = this.getConstrainString(lc.getFileNameExclusionConstrain());
			}
		}

		public void selectTabPageDescriptionFilters() {
			this.tabControlFilters.SelectedTab = this.tabPageDescriptionFilters;
			this.ActiveControl = this.textBoxDescriptionInc;
		}

		public void selectTabPageURLFilters() {
			this.tabControlFilters.SelectedTab = this.tabPageURLFilters;
			this.ActiveControl = this.textBoxURLInc;
		}

		public void selectTabPageFileFilters() {
			this.tabControlFilters.SelectedTab = this.tabPageFileFilters;
			this.ActiveControl = this.textBoxFileNameInc;
		}

		protected string getDescriptionFilterHint() {
			return "Links may have descriptions.  For instance, the common HTML link tag, <a>, allows inner-text (<a href='link'>inner-text (description)</a>).  To filter links with their descriptions, enter any keywords below, seperated with white spaces.  Leave the fields blank if not applied.";
		}

		protected string getURLFilterHint() {
			return "A typical URL or Internet address has this form: protocol://host_address/directory/file_name.  To filter URLs by certain keywords, enter the keywords below, seperated with white spaces.  Leave the fields blank if not applied.";
		}

		protected string getFileFilterHint() {
			return "A typical URL or Internet address has this form: protocol://host_address/directory/file_name.  To filter Web resources by their file names, enter any keywords below, seperated with white spaces.  Leave the fields blank if not applied.";
		}

		// Transform the input contents to all lower-cased
		protected void userInputLowerCased() {
			textBoxDescriptionInc.Text		= textBoxDescriptionInc.Text.ToLower();
			textBoxDescriptionExc.Text		= textBoxDescriptionExc.Text.ToLower();

			textBoxURLInc.Text				= textBoxURLInc.Text.ToLower();
			textBoxURLExc.Text				= textBoxURLExc.Text.ToLower();

			textBoxFileNameInc.Text			= textBoxFileNameInc.Text.ToLower();
			textBoxFileNameExc.Text			= textBoxFileNameExc.Text.ToLower();
		}

		// Trim off the leading and tailing spaces
		protected void userInputWhiteSpaceTrim() {
			this.textBoxDescriptionInc.Text		= this.textBoxDescriptionInc.Text.Trim();
			this.textBoxDescriptionExc.Text		= this.textBoxDescriptionExc.Text.Trim();

			this.textBoxURLInc.Text				= this.textBoxURLInc.Text.Trim();
			this.textBoxURLExc.Text				= this.textBoxURLExc.Text.Trim();

			this.textBoxFileNameInc.Text		= this.textBoxFileNameInc.Text.Trim();
			this.textBoxFileNameExc.Text		= this.textBoxFileNameExc.Text.Trim();
		}


		/// <summary>
		/// Blank input returns null, which the setters receive for an unused box. Splitting on a
		/// single space keeps empty entries: "a  b" gives {"a", "", "b"}. getConstrainString drops
		/// such entries when the lists are shown again.
		/// </summary>
		protected string[] getLinkConstrains(string userInput) {
			if (userInput == null || userInput.Equals("")) {
				return null;
			}
			return userInput.Split(' ');
		}

		#endregion

		#region EventHandlers
		private void buttonOK_Click(object sender, System.EventArgs e) {
			ILinkConstrain lc;
			// With no context this returns before DialogResult is set, so the dialog stays open.
			if (this.projectContext == null) {
				return;
			}
			if (this.filterType == AdditionalFilterForm.PAGE_FILTER_TYPE) {
				lc = this.projectContext.parsingConstrains;
			} else {
				lc = this.projectContext.downloadConstrains;
			}
			// Trimming before the split keeps leading or trailing spaces from adding empty first
			// or last entries, and a box holding only spaces becomes "" and thus a null list.
			this.userInputWhiteSpaceTrim();
			// Lower-casing here, not at match time, stores every keyword in lower case, matching
			// the tooltip's case-insensitive promise.
			this.userInputLowerCased();

			// Each setter runs on every OK, so a cleared box replaces its earlier list with null
			// rather than leaving it as it was.
			lc.setDescriptionInclusionConstrain(this.getLinkConstrains(this.textBoxDescriptionInc.Text));
			lc.setDescriptionExclusionConstrain(this.getLinkConstrains(this.textBoxDescriptionExc.Text));

			lc.setUrlInclusionConstrain(this.getLinkConstrains(this.textBoxURLInc.Text));
			lc.setUrlExclusionConstrain(this.getLinkConstrains(this.textBoxURLExc.Text));

			lc.setFileNameInclusionConstrain(getLinkConstrains(this.textBoxFileNameInc.Text));
			lc.setFileNameExclusionConstrain(getLinkConstrains(this.textBoxFileNameExc.Text));


			// Set only after all six lists are written; setting it closes the modal dialog with
			// OK.
			this.DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e) {
			// Redundant with the button's designer DialogResult of Cancel, which already closes
			// the dialog without touching the constrain.
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion
	}
}
