/*
 * Keeps a working copy of a LinkTagCollection's tag-to-attribute table in a sorted two-column list
 * and writes it back only when OK is clicked. The constructor loads the table through addLinkTag,
 * and Add, Remove and Defaults change only the list. buttonOK_Click then clears the collection's
 * linkTagTable and refills it from the rows before the button's OK result closes the dialog.
 * addLinkTag keeps at most one row per tag text, which fits a table holding one attribute per key.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Velrinia.WebSpider;
using Velrinia.Utility.Windows;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Edits the tag/attribute pairs of a LinkTagCollection. OK writes the list back into the
	/// given collection itself; Cancel leaves it untouched.
	/// </summary>
	public class LinkTagCollectionForm : Form
	{
		public const string ERROR_MSG_LINK_TAG_EMPTY="Enter both a tag and an attribute.";

		private System.Windows.Forms.ListView listViewLinkTags;
		private System.Windows.Forms.ColumnHeader columnHeaderTag;
		private System.Windows.Forms.ColumnHeader columnHeaderAttribute;
		private System.Windows.Forms.Label labelTag;
		private System.Windows.Forms.TextBox textBoxTag;
		private System.Windows.Forms.Label labelAttribute;
		private System.Windows.Forms.TextBox textBoxAttribute;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonDefaults;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private LinkTagCollection linkTagCollection;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LinkTagCollectionForm(LinkTagCollection linkTagCollection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Stored before loadLinkTags, which reads linkTagTable through this field.
			this.linkTagCollection=linkTagCollection;

			loadLinkTags();

			WinXPControlStyle.apply(this.Controls);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewLinkTags = new System.Windows.Forms.ListView();
			this.columnHeaderTag = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAttribute = new System.Windows.Forms.ColumnHeader();
			this.labelTag = new System.Windows.Forms.Label();
			this.textBoxTag = new System.Windows.Forms.TextBox();
			this.labelAttribute = new System.Windows.Forms.Label();
			this.textBoxAttribute = new System.Windows.Forms.TextBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonDefaults = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewLinkTags
			// 
			this.listViewLinkTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderTag,
			this.columnHeaderAttribute});
			this.listViewLinkTags.FullRowSelect = true;
			this.listViewLinkTags.HideSelection = false;
			this.listViewLinkTags.Location = new System.Drawing.Point(10, 10);
			this.listViewLinkTags.Name = "listViewLinkTags";
			this.listViewLinkTags.Size = new System.Drawing.Size(260, 220);
			this.listViewLinkTags.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewLinkTags.TabIndex = 0;
			this.listViewLinkTags.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderTag
			// 
			this.columnHeaderTag.Text = "Tag";
			this.columnHeaderTag.Width = 110;
			// 
			// columnHeaderAttribute
			// 
			this.columnHeaderAttribute.Text = "Attribute";
			this.columnHeaderAttribute.Width = 126;
			// 
			// labelTag
			// 
			this.labelTag.Location = new System.Drawing.Point(10, 244);
			this.labelTag.Name = "labelTag";
			this.labelTag.Size = new System.Drawing.Size(30, 20);
			this.labelTag.TabIndex = 1;
			this.labelTag.Text = "Tag:";
			// 
			// textBoxTag
			// 
			this.textBoxTag.Location = new System.Drawing.Point(40, 242);
			this.textBoxTag.Name = "textBoxTag";
			this.textBoxTag.Size = new System.Drawing.Size(70, 20);
			this.textBoxTag.TabIndex = 2;
			this.textBoxTag.Text = "";
			// 
			// labelAttribute
			// 
			this.labelAttribute.Location = new System.Drawing.Point(120, 244);
			this.labelAttribute.Name = "labelAttribute";
			this.labelAttribute.Size = new System.Drawing.Size(54, 20);
			this.labelAttribute.TabIndex = 3;
			this.labelAttribute.Text = "Attribute:";
			// 
			// textBoxAttribute
			// 
			this.textBoxAttribute.Location = new System.Drawing.Point(174, 242);
			this.textBoxAttribute.Name = "textBoxAttribute";
			this.textBoxAttribute.Size = new System.Drawing.Size(96, 20);
			this.textBoxAttribute.TabIndex = 4;
			this.textBoxAttribute.Text = "";
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(282, 240);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 5;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(282, 10);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(75, 23);
			this.buttonRemove.TabIndex = 6;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonDefaults
			// 
			this.buttonDefaults.Location = new System.Drawing.Point(282, 39);
			this.buttonDefaults.Name = "buttonDefaults";
			this.buttonDefaults.Size = new System.Drawing.Size(75, 23);
			this.buttonDefaults.TabIndex = 7;
			this.buttonDefaults.Text = "Defaults";
			this.buttonDefaults.Click += new System.EventHandler(this.buttonDefaults_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(201, 280);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(282, 280);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			// 
			// LinkTagCollectionForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(367, 313);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonDefaults);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.textBoxAttribute);
			this.Controls.Add(this.labelAttribute);
			this.Controls.Add(this.textBoxTag);
			this.Controls.Add(this.labelTag);
			this.Controls.Add(this.listViewLinkTags);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkTagCollectionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Link Tags";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills the list from the collection's table.
		/// </summary>
		protected void loadLinkTags()
		{
			listViewLinkTags.Items.Clear();
			// The list's Ascending sorting orders the rows by tag, so the order in which the table
			// is enumerated does not matter.
			foreach (DictionaryEntry entry in linkTagCollection.linkTagTable){
				addLinkTag((string)entry.Key, (string)entry.Value);
			}
		}

		/// <summary>
		/// Replaces the attribute of a listed tag, or adds a new row.
		/// </summary>
		private void addLinkTag(string tag, string attribute)
		{
			// The scan compares exact text, so "IMG" and "img" are separate rows; buttonAdd_Click
			// lowercases its input, so added tags match lowercase rows.
			foreach (ListViewItem item in listViewLinkTags.Items){
				if (item.Text.Equals(tag)){
					item.SubItems[1].Text=attribute;
					return;
				}
			}
			listViewLinkTags.Items.Add(new ListViewItem(new string[]{tag, attribute}));
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// Lowercased so that typing an existing lowercase tag in another case replaces its row
			// instead of adding a second one.
			string tag=textBoxTag.Text.Trim().ToLower();
			string attribute=textBoxAttribute.Text.Trim().ToLower();

			if (tag.Equals("") || attribute.Equals("")){
				MessageBox.Show(this,ERROR_MSG_LINK_TAG_EMPTY,this.Text,
						MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			addLinkTag(tag, attribute);
			textBoxTag.Text="";
			textBoxAttribute.Text="";
			ActiveControl=textBoxTag;
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			// Copied first, because removing a row changes SelectedItems.
			ListViewItem[] items=new ListViewItem[listViewLinkTags.SelectedItems.Count];
			listViewLinkTags.SelectedItems.CopyTo(items, 0);
			foreach (ListViewItem item in items){
				listViewLinkTags.Items.Remove(item);
			}
		}

		private void buttonDefaults_Click(object sender, System.EventArgs e)
		{
			listViewLinkTags.Items.Clear();
			// The list was cleared first, so the defaults replace the rows rather than merge with
			// them; the collection itself changes only on OK.
			foreach (string[] pair in LinkTagCollection.getDefaultLinkTags()){
				addLinkTag(pair[0], pair[1]);
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The caller's collection is changed in place; it reads nothing back from this dialog.
			linkTagCollection.linkTagTable.Clear();
			foreach (ListViewItem item in listViewLinkTags.Items){
				// The row text becomes the key; addLinkTag allows one row per tag, so no row
				// overwrites another here.
				linkTagCollection.linkTagTable[item.Text]=item.SubItems[1].Text;
			}
		}
	}
}
