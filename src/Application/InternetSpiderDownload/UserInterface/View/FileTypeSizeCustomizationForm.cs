/*
 * Edits one file type row in a fixed dialog: a category, extensions separated by whitespace, and a
 * minimum and maximum size, each with a unit from FILE_SIZE_UNITS. The set methods take the
 * "<number> <unit>" cell text that parseSize reads. The get methods turn the boxes back into a
 * trimmed category, a formatted extension string and a SizeRange. buttonOK_Click checks every
 * field before it sets DialogResult.OK, so after OK the double.Parse in getSize only sees text
 * that isValidSize accepted. An empty size means no bound and is carried as -1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Velrinia.Utility.Windows;
using Velrinia.WebSpider;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Dialog for one file type row: category, extensions and size range.
	/// </summary>
	public class FileTypeSizeCustomizationForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Unit names; a unit's index is the power of 1024 that SizeRange.toBytes uses.
		/// </summary>
		public static readonly string[] FILE_SIZE_UNITS = new string[] {"Bytes", "KB", "MB", "GB"};

		private System.Windows.Forms.Label labelCategory;
		private System.Windows.Forms.TextBox textBoxCategory;
		private System.Windows.Forms.Label labelExtensions;
		private System.Windows.Forms.TextBox textBoxExtensions;
		private System.Windows.Forms.Label labelExtensionsHint;
		private System.Windows.Forms.Label labelMinimumSize;
		private System.Windows.Forms.TextBox textBoxMinimumSize;
		private System.Windows.Forms.ComboBox comboBoxMinimumSizeUnit;
		private System.Windows.Forms.Label labelMaximumSize;
		private System.Windows.Forms.TextBox textBoxMaximumSize;
		private System.Windows.Forms.ComboBox comboBoxMaximumSizeUnit;
		private System.Windows.Forms.Label labelSizeHint;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.Container components = null;

		public FileTypeSizeCustomizationForm()
		{
			InitializeComponent();

			// Runs after InitializeComponent, so Controls already holds every control it styles.
			WinXPControlStyle.apply(this.Controls);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelCategory = new System.Windows.Forms.Label();
			this.textBoxCategory = new System.Windows.Forms.TextBox();
			this.labelExtensions = new System.Windows.Forms.Label();
			this.textBoxExtensions = new System.Windows.Forms.TextBox();
			this.labelExtensionsHint = new System.Windows.Forms.Label();
			this.labelMinimumSize = new System.Windows.Forms.Label();
			this.textBoxMinimumSize = new System.Windows.Forms.TextBox();
			this.comboBoxMinimumSizeUnit = new System.Windows.Forms.ComboBox();
			this.labelMaximumSize = new System.Windows.Forms.Label();
			this.textBoxMaximumSize = new System.Windows.Forms.TextBox();
			this.comboBoxMaximumSizeUnit = new System.Windows.Forms.ComboBox();
			this.labelSizeHint = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelCategory
			// 
			this.labelCategory.Location = new System.Drawing.Point(12, 17);
			this.labelCategory.Name = "labelCategory";
			this.labelCategory.Size = new System.Drawing.Size(84, 16);
			this.labelCategory.TabIndex = 0;
			this.labelCategory.Text = "Category:";
			// 
			// textBoxCategory
			// 
			this.textBoxCategory.Location = new System.Drawing.Point(100, 14);
			this.textBoxCategory.Name = "textBoxCategory";
			this.textBoxCategory.Size = new System.Drawing.Size(248, 20);
			this.textBoxCategory.TabIndex = 1;
			this.textBoxCategory.Text = "";
			// 
			// labelExtensions
			// 
			this.labelExtensions.Location = new System.Drawing.Point(12, 47);
			this.labelExtensions.Name = "labelExtensions";
			this.labelExtensions.Size = new System.Drawing.Size(84, 16);
			this.labelExtensions.TabIndex = 2;
			this.labelExtensions.Text = "Extensions:";
			// 
			// textBoxExtensions
			// 
			this.textBoxExtensions.Location = new System.Drawing.Point(100, 44);
			this.textBoxExtensions.Name = "textBoxExtensions";
			this.textBoxExtensions.Size = new System.Drawing.Size(248, 20);
			this.textBoxExtensions.TabIndex = 3;
			this.textBoxExtensions.Text = "";
			// 
			// labelExtensionsHint
			// 
			this.labelExtensionsHint.Location = new System.Drawing.Point(100, 67);
			this.labelExtensionsHint.Name = "labelExtensionsHint";
			this.labelExtensionsHint.Size = new System.Drawing.Size(248, 16);
			this.labelExtensionsHint.TabIndex = 4;
			this.labelExtensionsHint.Text = "Separate the extensions with spaces, e.g. jpg gif";
			// 
			// labelMinimumSize
			// 
			this.labelMinimumSize.Location = new System.Drawing.Point(12, 95);
			this.labelMinimumSize.Name = "labelMinimumSize";
			this.labelMinimumSize.Size = new System.Drawing.Size(84, 16);
			this.labelMinimumSize.TabIndex = 5;
			this.labelMinimumSize.Text = "Minimum size:";
			// 
			// textBoxMinimumSize
			// 
			this.textBoxMinimumSize.Location = new System.Drawing.Point(100, 92);
			this.textBoxMinimumSize.Name = "textBoxMinimumSize";
			this.textBoxMinimumSize.Size = new System.Drawing.Size(100, 20);
			this.textBoxMinimumSize.TabIndex = 6;
			this.textBoxMinimumSize.Text = "";
			// 
			// comboBoxMinimumSizeUnit
			// 
			this.comboBoxMinimumSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMinimumSizeUnit.Items.AddRange(FILE_SIZE_UNITS);
			this.comboBoxMinimumSizeUnit.Location = new System.Drawing.Point(208, 92);
			this.comboBoxMinimumSizeUnit.Name = "comboBoxMinimumSizeUnit";
			this.comboBoxMinimumSizeUnit.Size = new System.Drawing.Size(72, 21);
			this.comboBoxMinimumSizeUnit.TabIndex = 7;
			this.comboBoxMinimumSizeUnit.SelectedIndex = 1;
			// 
			// labelMaximumSize
			// 
			this.labelMaximumSize.Location = new System.Drawing.Point(12, 125);
			this.labelMaximumSize.Name = "labelMaximumSize";
			this.labelMaximumSize.Size = new System.Drawing.Size(84, 16);
			this.labelMaximumSize.TabIndex = 8;
			this.labelMaximumSize.Text = "Maximum size:";
			// 
			// textBoxMaximumSize
			// 
			this.textBoxMaximumSize.Location = new System.Drawing.Point(100, 122);
			this.textBoxMaximumSize.Name = "textBoxMaximumSize";
			this.textBoxMaximumSize.Size = new System.Drawing.Size(100, 20);
			this.textBoxMaximumSize.TabIndex = 9;
			this.textBoxMaximumSize.Text = "";
			// 
			// comboBoxMaximumSizeUnit
			// 
			this.comboBoxMaximumSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMaximumSizeUnit.Items.AddRange(FILE_SIZE_UNITS);
			this.comboBoxMaximumSizeUnit.Location = new System.Drawing.Point(208, 122);
			this.comboBoxMaximumSizeUnit.Name = "comboBoxMaximumSizeUnit";
			this.comboBoxMaximumSizeUnit.Size = new System.Drawing.Size(72, 21);
			this.comboBoxMaximumSizeUnit.TabIndex = 10;
			this.comboBoxMaximumSizeUnit.SelectedIndex = 1;
			// 
			// labelSizeHint
			// 
			this.labelSizeHint.Location = new System.Drawing.Point(100, 145);
			this.labelSizeHint.Name = "labelSizeHint";
			this.labelSizeHint.Size = new System.Drawing.Size(248, 16);
			this.labelSizeHint.TabIndex = 11;
			this.labelSizeHint.Text = "Leave a size empty for no limit.";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(192, 168);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 12;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(273, 168);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 13;
			this.buttonCancel.Text = "Cancel";
			// 
			// FileTypeSizeCustomizationForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 202);
			this.Controls.Add(this.labelCategory);
			this.Controls.Add(this.textBoxCategory);
			this.Controls.Add(this.labelExtensions);
			this.Controls.Add(this.textBoxExtensions);
			this.Controls.Add(this.labelExtensionsHint);
			this.Controls.Add(this.labelMinimumSize);
			this.Controls.Add(this.textBoxMinimumSize);
			this.Controls.Add(this.comboBoxMinimumSizeUnit);
			this.Controls.Add(this.labelMaximumSize);
			this.Controls.Add(this.textBoxMaximumSize);
			this.Controls.Add(this.comboBoxMaximumSizeUnit);
			this.Controls.Add(this.labelSizeHint);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileTypeSizeCustomizationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "File Type and Size";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads the size cells of a file type list: "" is no bound (-1), otherwise
		/// "&lt;number&gt; &lt;unit&gt;" as NewProjectDownloadFilterStepForm.getFileSizeRangeMinString writes it.
		/// </summary>
		public static SizeRange getSizeRange(string minText, string maxText)
		{
			SizeRange sr = new SizeRange();
			// Each bound is parsed separately. An empty min with a set max gives from -1 and
			// unitFrom 0, while to and unitTo come from the max text.
			parseSize(minText, out sr.from, out sr.unitFrom);
			parseSize(maxText, out sr.to, out sr.unitTo);
			return sr;
		}

		private static void parseSize(string text, out double size, out int unit)
		{
			// These are the results for empty text: size -1 is no bound and unit 0 is Bytes.
			size = -1;
			unit = 0;
			text = text.Trim();
			if(text.Equals(""))
			{
				return;
			}
			// Splitting on single spaces makes "10 KB" give ["10", "KB"] and unit 1. "10  KB",
			// with two spaces, gives three parts and throws, and so does a unit not found in
			// FILE_SIZE_UNITS.
			string[] parts = text.Split(new char[] {' '});
			unit = Array.IndexOf(FILE_SIZE_UNITS, parts[parts.Length - 1]);
			if(parts.Length != 2 || unit == -1)
			{
				throw new Exception(ErrorMessages.ERROR_0);
			}
			// This runs only after the shape check passes; a number that does not parse makes
			// double.Parse throw.
			size = double.Parse(parts[0]);
		}

		public void setFileTypeCategory(string category)
		{
			this.textBoxCategory.Text = category;
		}

		public string getFileTypeCategory()
		{
			return this.textBoxCategory.Text.Trim();
		}

		public void setFileExtensions(string extensions)
		{
			this.textBoxExtensions.Text = extensions.Trim();
		}

		/// <summary>
		/// The extensions in the format of NewProjectDownloadFilterStepForm.getFileExtensionString.
		/// </summary>
		public string getFileExtensions()
		{
			return NewProjectDownloadFilterStepForm.getFileExtensionString(getFileExtensionArray());
		}

		private string[] getFileExtensionArray()
		{
			// A null separator splits on any whitespace and empty entries are dropped, so " jpg
			// gif " gives ["jpg", "gif"].
			return this.textBoxExtensions.Text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		}

		public void setMinimumSize(string text)
		{
			setSize(text, this.textBoxMinimumSize, this.comboBoxMinimumSizeUnit);
		}

		public void setMaximumSize(string text)
		{
			setSize(text, this.textBoxMaximumSize, this.comboBoxMaximumSizeUnit);
		}

		private static void setSize(string text, TextBox sizeBox, ComboBox unitBox)
		{
			double size;
			int unit;
			parseSize(text, out size, out unit);
			// For an empty cell only the size box is cleared; the unit combo keeps its current
			// index, which InitializeComponent sets to 1 (KB).
			if(size == -1)
			{
				sizeBox.Text = "";
				return;
			}
			sizeBox.Text = size.ToString();
			unitBox.SelectedIndex = unit;
		}

		public SizeRange getFileSizeRange()
		{
			// getSize uses double.Parse, so this throws on text that isValidSize would reject and
			// relies on the OK checks having passed.
			return new SizeRange(getSize(this.textBoxMinimumSize), this.comboBoxMinimumSizeUnit.SelectedIndex,
				getSize(this.textBoxMaximumSize), this.comboBoxMaximumSizeUnit.SelectedIndex);
		}

		/// <summary>
		/// An empty box is no bound (-1).
		/// </summary>
		private static double getSize(TextBox sizeBox)
		{
			string text = sizeBox.Text.Trim();
			if(text.Equals(""))
			{
				return -1;
			}
			return double.Parse(text);
		}

		private static bool isValidSize(TextBox sizeBox)
		{
			string text = sizeBox.Text.Trim();
			double size;
			// Accepts empty text or a number of zero or more: "2.5" passes, while "-3" and "abc"
			// fail.
			return text.Equals("") || (double.TryParse(text, out size) && size >= 0);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The checks run in order and only the first one that fails is shown.
			string message = null;
			if(this.textBoxCategory.Text.Trim().Equals(""))
			{
				message = "Enter a category.";
			}
			else if(getFileExtensionArray().Length == 0)
			{
				message = "Enter at least one file extension.";
			}
			else if(!isValidSize(this.textBoxMinimumSize) || !isValidSize(this.textBoxMaximumSize))
			{
				message = "Enter each size as a number of zero or more, or leave it empty for no limit.";
			}
			if(message != null)
			{
				MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// buttonOK has no DialogResult of its own, so None keeps the modal dialog open for
				// the user to correct the field, while setting OK below closes it.
				this.DialogResult = DialogResult.None;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
