/*
 * Edits a project's download filters as a table of rows, each holding a category, its extensions,
 * a minimum size and a maximum size. The same control is one page of the new-project wizard and
 * one page of the project-properties dialog. loadReferredModel fills the table from the project's
 * download constraints. nextButtonActionPerformed, which updateProperties also calls, clears those
 * constraints and rebuilds them from the rows, so the table is only a working copy until one of
 * them runs. Rows come from a context menu of the application's favourite file types or from
 * FileTypeSizeCustomizationForm, and the three filter buttons open AdditionalFilterForm on the
 * same project context.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Velrinia.Application.InternetSpiderDownload.UserInterface.Model;
using Velrinia.Application.InternetSpiderDownload.UserInterface.View;
using Velrinia.Application.InternetSpiderDownload.UserInterface.Controller;

using Velrinia.WebSpider;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Summary description for NewProjectDownloadFilterStepForm.
	/// </summary>
	public partial class NewProjectDownloadFilterStepForm : System.Windows.Forms.UserControl, INewProjectStepForm
	{
		private System.Windows.Forms.Panel mainPanel;
		//----------------------- FILE TYPE AND SIZE
		private System.Windows.Forms.GroupBox groupBoxFileTypeAndSize;
		private System.Windows.Forms.ListView listViewFileTypeAndSize;
		private System.Windows.Forms.ColumnHeader columnHeaderCategory;
		private System.Windows.Forms.ColumnHeader columnHeaderExtension;
		private System.Windows.Forms.ColumnHeader columnHeaderMinSize;
		private System.Windows.Forms.ColumnHeader columnHeaderMaxSize;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonEdit;
		private System.Windows.Forms.Button buttonRemove;
		//----------------------- ADITIONAL FILTERS
		private System.Windows.Forms.GroupBox groupBoxAdditionalFilters;
		private System.Windows.Forms.Button buttonFileNameFilter;
		private System.Windows.Forms.Button buttonURLFilter;
		private System.Windows.Forms.Button buttonDescriptionFilter;
		private System.Windows.Forms.Label labelFileNameFilter;
		private System.Windows.Forms.Label labelURLFilter;
		private System.Windows.Forms.Label labelDescriptionFilter;
		private System.ComponentModel.Container components = null;

		//-------------------
		private ProjectContext projectContext;
		/// <summary>
		/// PATTERN_DELIMITER separates the extensions inside the extension column.
		/// CONTEXTMENU_DELIMITER separates the category from the extensions in favourite menu item
		/// text, and the menu handler splits on it.
		/// </summary>
		public const char PATTERN_DELIMITER = ((char)' ');
		public const char CONTEXTMENU_DELIMITER = ((char)':');
		/// <summary>
		/// Sub-item positions shared by every row this control builds or reads: loadReferredModel,
		/// the menu handler, handleFileCustomization, buttonEdit_Click and
		/// nextButtonActionPerformed all rely on this order.
		/// </summary>
		public const int CATEGORY_COLUMN_INDEX = 0;
		public const int EXTENSION_COLUMN_INDEX = 1;
		public const int MINSIZE_COLUMN_INDEX = 2;
		public const int MAXSIZE_COLUMN_INDEX = 3;
		private PictureBox pictureBoxType;
		private PictureBox pictureBoxFilter;
		
		private InternetSpiderDownload mainApp;

		public NewProjectDownloadFilterStepForm(ProjectContext cc, InternetSpiderDownload mainApp)
		{
			this.mainApp = mainApp;
			InitializeComponent();
			
			this.projectContext = cc;
			// Must follow InitializeComponent, because it attaches the menu to buttonAdd, and it
			// needs mainApp to reach the favourite file types.
			loadButtonAddContextMenu();
			Velrinia.Utility.Windows.WinXPControlStyle.apply(this.Controls);
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/**
		 * Manual dispose 
		 */
		public void dispose() 
		{
			this.Dispose(true);
		}

		/// <summary>
		/// The wizard focuses and validates this control each time the step is shown.
		/// </summary>
		public Control getActiveControl() 
		{
			return buttonAdd;
		}

		public string getStepInfo() 
		{
			return "Define the Download Filters";
		}

		public string getStepInfoExtra() 
		{
			return "What kind of Web resources would you prefer to download?";
		}

		public void resetReferredModel() 
		{
			this.projectContext.downloadConstrains.resetDefaults();
		}

		/// <summary>
		/// Blank or null text gives null rather than an empty array; "jpg gif " is trimmed to "jpg
		/// gif" and splits to {"jpg","gif"}.
		/// </summary>
		public static string[] getFileExtensionStringArray(string extStr) 
		{
			if(extStr == null || extStr.Trim().Equals("")) 
			{
				return null;
			}
			else 
			{
                return extStr.Trim().Split(new char[] {PATTERN_DELIMITER});
			}
		}

		/// <summary>
		/// Every extension is followed by the delimiter, so {"jpg","gif"} gives "jpg gif " with a
		/// trailing space; getFileExtensionStringArray trims it off when the text is read back.
		/// A row saved with blank extensions holds null, which gives "" again.
		/// </summary>
		public static string getFileExtensionString(string[] exts) 
		{
			string ps = "";
			if(exts == null) 
			{
				return ps;
			}
			foreach(string ext in exts) 
			{
				ps = ps + ext + PATTERN_DELIMITER;
			}
			return ps;
		}

		/// <summary>
		/// A value of -1 means no bound and gives an empty cell. Otherwise from 100 with unitFrom 2
		/// gives "100 " plus FILE_SIZE_UNITS[2], the same format handleFileCustomization writes, so
		/// getSizeRange reads both kinds of row alike.
		/// </summary>
		public static string getFileSizeRangeMinString(SizeRange sr) 
		{
			if(sr.from==-1) 
			{
				return "";
			}
			return sr.from + " " + FileTypeSizeCustomizationForm.FILE_SIZE_UNITS[sr.unitFrom];
		}

		public static string getFileSizeRangeMaxString(SizeRange sr) 
		{
			if(sr.to==-1) 
			{
				return "";
			}
			return sr.to + " " + FileTypeSizeCustomizationForm.FILE_SIZE_UNITS[sr.unitTo];
		}

		public void loadReferredModel() 
		{
            // Cleared first so loading again does not duplicate rows.
            this.listViewFileTypeAndSize.Items.Clear();
			foreach(Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo fsti in this.projectContext.downloadConstrains.getFileTypeSizeList()) 
			{
				this.listViewFileTypeAndSize.Items.Add(new ListViewItem(new string[] {fsti.category,
																		 				  getFileExtensionString(fsti.extensions),
																				          getFileSizeRangeMinString(fsti.sizeRange),
																				          getFileSizeRangeMaxString(fsti.sizeRange)
																				      }));
			}
		}

		/**
		 * This function is partially serving INewProjectStepForm.updateProperties()
		 */
		public bool updateProperties() 
		{
			// Both the wizard's Next and the properties dialog's OK copy the table into the model
			// the same way.
			return nextButtonActionPerformed();
		}

		public bool nextButtonActionPerformed() 
		{
			// Clearing before the rebuild makes removed rows drop out of the model; an empty table
			// leaves no file type and size constraints. The method always returns true, so this
			// step never holds the wizard back.
			projectContext.getDownloadConstrains().clearFileTypeSizeConstrain();
			foreach(ListViewItem li in this.listViewFileTypeAndSize.Items) 
			{
				string fileExtensionsStr = li.SubItems[NewProjectDownloadFilterStepForm.EXTENSION_COLUMN_INDEX].Text;
				// The size cells hold either "" or "number unit" text, as written by the helpers
				// in this class.
				SizeRange range = FileTypeSizeCustomizationForm.getSizeRange(li.SubItems[NewProjectDownloadFilterStepForm.MINSIZE_COLUMN_INDEX].Text,
																					li.SubItems[NewProjectDownloadFilterStepForm.MAXSIZE_COLUMN_INDEX].Text);
				projectContext.getDownloadConstrains().addFileTypeSizeConstrain(li.SubItems[NewProjectDownloadFilterStepForm.CATEGORY_COLUMN_INDEX].Text,
				                                                                getFileExtensionStringArray(fileExtensionsStr),
				                                                                range);
			}
			return true;
		}

		protected void loadButtonAddContextMenu()
		{
			Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo[] fis = this.mainApp.getApplicationContext().myFavoritesOptions.myFavoriteFileTypes;
			// With no favourites no menu is attached, and buttonAdd_Click then does nothing.
			if(fis==null) 
			{
				return;
			}
			this.buttonAdd.ContextMenu = new ContextMenu();
			EventHandler menuClicked = new EventHandler(this.handleDownloadExtensionConstrainContextMenuClicked);
			foreach(Velrinia.WebSpider.DownloadConstrains.FileTypeSizeInfo fi in fis) 
			{
				// A favourite with category Images and extensions {"jpg","gif"} becomes the item
				// "Images:\tjpg gif ".
				this.buttonAdd.ContextMenu.MenuItems.Add(fi.category + NewProjectDownloadFilterStepForm.CONTEXTMENU_DELIMITER + "\t" + getFileExtensionString(fi.extensions), menuClicked);
			}
			// This text has no CONTEXTMENU_DELIMITER, so the handler takes the custom branch for
			// it.
			this.buttonAdd.ContextMenu.MenuItems.Add("Custom...", menuClicked);
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			if(this.buttonAdd.ContextMenu == null) 
			{
				return;
			}
			// Opens the menu just below the button, aligned to its left edge.
			this.buttonAdd.ContextMenu.Show(this.buttonAdd, new System.Drawing.Point(0, this.buttonAdd.Size.Height));
		}

		protected void handleDownloadExtensionConstrainContextMenuClicked(object sender, EventArgs args) 
		{
			if(!(sender is MenuItem)) 
			{
				return;
			}
			string itemText = ((MenuItem)sender).Text;
			// "Images:\tjpg gif " splits into "Images" and "\tjpg gif ", which trim to "Images"
			// and "jpg gif". Only the first two parts are used. A favourite row gets blank size
			// cells.
			string[] splittedItemText = itemText.Split(new char[] {NewProjectDownloadFilterStepForm.CONTEXTMENU_DELIMITER});
			if(splittedItemText.Length > 1) 
			{
				string category = splittedItemText[0].Trim();
				string extensions = splittedItemText[1].Trim();
				this.listViewFileTypeAndSize.Items.Add(new ListViewItem(new string[] {category, extensions, "", ""}));
			}
			else 
			{
				NewProjectDownloadFilterStepForm.handleFileCustomization(this.listViewFileTypeAndSize, 
                                                                         false, // add a new item is selected.
				                                                         null, 
				                                                         null, 
				                                                         null, 
				                                                         null);
			}
		}

		/// <summary>
		/// Static and touches only the list view passed in, so it keeps no state of this control.
		/// </summary>
		public static void handleFileCustomization(ListView listView, // this is for referencing the control owner 
												   bool editSelected, // flag for which mode is used (editing process or new creation of item)
				                                   string cat,
				                                   string ext,
				                                   string min,
				                                   string max) 
		{
			FileTypeSizeCustomizationForm fscf = new FileTypeSizeCustomizationForm();
			// Only non-null values prefill the dialog; adding a new row passes all nulls, so the
			// dialog opens with its own defaults.
			if(cat != null) 
			{
				fscf.setFileTypeCategory(cat);
			}
			if(ext != null) 
			{
				fscf.setFileExtensions(ext);
			}
			if(min != null) 
			{
				fscf.setMinimumSize(min);
			}
			if(max != null) 
			{
				fscf.setMaximumSize(max);
			}
			if(fscf.ShowDialog() == DialogResult.OK) 
			{
				SizeRange sr = fscf.getFileSizeRange();
				string[] fileSizeUnits = FileTypeSizeCustomizationForm.FILE_SIZE_UNITS;
				string minSizeStr = "";
				string maxSizeStr = "";
				// A -1 bound leaves the cell blank, matching getFileSizeRangeMinString and
				// getFileSizeRangeMaxString.
				if(sr.from != -1) 
				{
					minSizeStr = "" + sr.from + " " + fileSizeUnits[sr.unitFrom];
				}
				if(sr.to != -1) 
				{
					maxSizeStr = "" + sr.to + " " + fileSizeUnits[sr.unitTo];
				}
				ListViewItem lvi = new ListViewItem(new string[] {fscf.getFileTypeCategory(),
				                                                  fscf.getFileExtensions(),
				                                                  minSizeStr,
				                                                  maxSizeStr});
				// Added rows go to the end; an edited row replaces the first selected one in
				// place, keeping its position.
				if(!editSelected)  // add new item
				{ 
					listView.Items.Add(lvi);
				}
				else // edit existing/selected item
				{ 
					// If the selection was lost while the dialog was open, the edited row is
					// discarded.
					if(listView.SelectedIndices.Count > 0) 
					{
						listView.Items[listView.SelectedIndices[0]] = lvi;
					}
				}
			}
			// Runs whether the dialog was accepted or cancelled.
			fscf.Dispose();
	    }

		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			// Edit needs a selected row; its cell texts prefill the dialog.
			if(this.listViewFileTypeAndSize.SelectedIndices.Count < 1) 
			{
				return;
			}
			ListViewItem lvi = this.listViewFileTypeAndSize.SelectedItems[0];
			handleFileCustomization(this.listViewFileTypeAndSize,
                                    true, // edit selected item
			                        lvi.SubItems[NewProjectDownloadFilterStepForm.CATEGORY_COLUMN_INDEX].Text,
			                        lvi.SubItems[NewProjectDownloadFilterStepForm.EXTENSION_COLUMN_INDEX].Text,
			                        lvi.SubItems[NewProjectDownloadFilterStepForm.MINSIZE_COLUMN_INDEX].Text,
			                        lvi.SubItems[NewProjectDownloadFilterStepForm.MAXSIZE_COLUMN_INDEX].Text);
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem lvi in this.listViewFileTypeAndSize.SelectedItems) 
			{
				this.listViewFileTypeAndSize.Items.Remove(lvi);
			}
		}

		private void buttonDescriptionFilter_Click(object sender, System.EventArgs e)
		{
			// show the additional filter form, with the included pattern filter.
			AdditionalFilterForm af = new AdditionalFilterForm(2, ref this.projectContext);
			af.ShowDialog(this);
			af.Dispose();
		}

		private void buttonURLFilter_Click(object sender, System.EventArgs e)
		{
			// show the additional filter form, with the url filter.
			AdditionalFilterForm af = new AdditionalFilterForm(2, ref this.projectContext);
			// Switches to the URL filter tab before the dialog is shown.
			af.selectTabPageURLFilters();
			af.ShowDialog(this);
			af.Dispose();
		}

		private void buttonFileNameFilter_Click(object sender, System.EventArgs e)
		{
			// show the file type extension filter.
			AdditionalFilterForm af = new AdditionalFilterForm(2, ref this.projectContext);
			// Switches to the file name filter tab before the dialog is shown.
			af.selectTabPageFileFilters();
			af.ShowDialog(this);
			af.Dispose();
		}
	}
}
