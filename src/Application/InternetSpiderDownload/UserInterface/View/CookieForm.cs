/*
 * Dialog that lets the user create or edit a System.Net cookie's name, value, domain and path. The
 * constructor takes an existing cookie or null, copies its fields into the text boxes and adds
 * tooltips. When OK is clicked, the trimmed inputs are validated. On failure a message box
 * explains the first problem found and the dialog stays open; otherwise the fields are written
 * into the given cookie or into a new one. After the dialog closes, getCookie returns that cookie,
 * which is still null if none was passed in and OK was never accepted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;


namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Summary description for CookieForm.
	/// </summary>
	public partial class CookieForm : Form
	{
		public const string ERROR_MSG_COOKIE_NAME_EMPTY="A cookie name can not be emtpy.";
		public const string ERROR_MSG_COOKIE_NAME_FIRST_CHAR_DOLLAR_SIGN="The first character of a cookie name can not be the dollarsign($).";
		public const string ERROR_MSG_COOKIE_NAME_INVALID_CHAR="A cookie name can not contain any of these characters: equalsign(=), semicolon(;), comma(,), newline(\\n), return(\\r), tab(\\t).";
		public const string ERROR_MSG_COOKIE_VALUE_INVALID_CHAR="A cookie value can not contain any of these characters: semicolon(;), comma(,).";
		public const string ERROR_MSG_COOKIE_DOMAIN_EMPTY="A cookie domain can not be empty.";

		private System.Windows.Forms.GroupBox groupBoxCookie;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelValue;
		private System.Windows.Forms.Label labelDomain;
		private System.Windows.Forms.Label labelPath;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxValue;
		private System.Windows.Forms.TextBox textBoxDomain;
		private System.Windows.Forms.TextBox textBoxPath;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.PictureBox pictureBoxCookie;
		/// <summary>
		/// The cookie being edited, or null until OK succeeds when the dialog was opened to create
		/// a new one.
		/// </summary>
		private Cookie cookie;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CookieForm(Cookie cookie)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.cookie=cookie;
			
			// Must run after InitializeComponent, because it writes into the text boxes created
			// there.
			loadCookie();
			setToolTip();

			Utility.Windows.WinXPControlStyle.apply(this.Controls);
		}

		/// <summary>
		/// set the tooltip.
		/// </summary>
		private void setToolTip()
		{
			System.Windows.Forms.ToolTip toolTip=new System.Windows.Forms.ToolTip();

			toolTip.SetToolTip(textBoxName,
				"Enter a name for this cookie.");
			toolTip.SetToolTip(textBoxValue,
				"Enter a value for this cookie.");
			toolTip.SetToolTip(textBoxDomain,
				"Enter an Internet domain or URI for which this cookie is valid.\n" +
				"For example: http://www.example.com");
			toolTip.SetToolTip(textBoxPath,
				"Enter the subset of URIs on the origin server to which this cookie applies.\n" +
				"Leave it blank if this cookie will be sent to all pages on the origin server or servers.");

		}

		/// <summary>
		/// show a cookie information.
		/// </summary>
		protected void loadCookie()
		{
			// A null cookie means a new one is being created, so the text boxes keep their initial
			// contents.
			if (cookie==null){
				return;
			}
			textBoxName.Text=cookie.Name;
			textBoxValue.Text=cookie.Value;
			textBoxDomain.Text=cookie.Domain;
			textBoxPath.Text=cookie.Path;
		}

		/// <summary>
		/// Call after the dialog closes; the result reflects the edits only if the dialog ended
		/// with OK.
		/// </summary>
		public Cookie getCookie()
		{
			return cookie;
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

		/// <summary>
		/// Check if input is okay.
		/// </summary>
		private bool isInputOk()
		{
			// Inputs are trimmed first, so a name made only of spaces counts as empty. The path is
			// not checked here.
			string name=textBoxName.Text.Trim();
			string val=textBoxValue.Text.Trim();
			string domain=textBoxDomain.Text.Trim();

			string msgError=null;

			// The checks form one else-if chain, so only the first failing rule is reported; a
			// name such as "$a;b" gets the dollar-sign message, not the invalid-character one.
			if (name.Equals("")){
				msgError=ERROR_MSG_COOKIE_NAME_EMPTY;
			}else if (name[0]=='$'){
				msgError=ERROR_MSG_COOKIE_NAME_FIRST_CHAR_DOLLAR_SIGN;
			}else if (name.IndexOfAny(new char[]{'=', ';', ',', '\n', '\r', '\t'})!=-1){
				msgError=ERROR_MSG_COOKIE_NAME_INVALID_CHAR;
			}else if (val.IndexOfAny(new char[]{';', ','})!=-1){
				msgError=ERROR_MSG_COOKIE_VALUE_INVALID_CHAR;
			}else if(domain.Equals("")){
				msgError=ERROR_MSG_COOKIE_DOMAIN_EMPTY;
			}

			if (msgError==null){
				return true;
			}else{
				MessageBox.Show(null,msgError,"Invalid Cookie",
						MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (!isInputOk()){
				// Setting None keeps the modal dialog open so the user can correct the input.
				DialogResult=DialogResult.None;
				return;
			}

			if (cookie==null){
				cookie=new Cookie(textBoxName.Text.Trim(),
						textBoxValue.Text.Trim(),
						textBoxPath.Text.Trim(),
						textBoxDomain.Text.Trim());
			}else{
				// An existing cookie is changed in place, so the caller's own instance sees the
				// edits.
				cookie.Name=textBoxName.Text.Trim();
				cookie.Value=textBoxValue.Text.Trim();
				cookie.Path=textBoxPath.Text.Trim();
				cookie.Domain=textBoxDomain.Text.Trim();
			}

			// A non-empty path is forced to start with a slash; for example "images" becomes
			// "/images". An empty path is left as it is.
			if (cookie.Path.Length>0 && cookie.Path[0]!='/'){
				cookie.Path='/'+cookie.Path;
			}

			DialogResult=DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
		}
	}
}
