/*
 * Holds the set of file extensions that mark a resource as a page, using a Hashtable with null
 * values as a set. A new instance starts with the 17 defaults from getDefaultFileExtensions.
 * setFileExtensions replaces the whole set and addFileExtension adds one entry, both ignoring
 * duplicates. isPage answers lookups and counts a null extension as a page.
 */
using System;
using System.Collections;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// Summary description for PageInfo.
	/// </summary>
	[Serializable]
	public class PageInfo: ICloneable
	{
		protected const short HASH_TABLE_SIZE = 37;

		public const string HTML = "html";
		public const string HTM = "htm";
		public const string JSP = "jsp";
		public const string ASP = "asp";
		public const string ASPX = "aspx";
		public const string PHP = "php";
		public const string PHP3 = "php3";
		public const string PERL = "pl";
		public const string CGI = "cgi";
		public const string XHTML = "xhtml";
		public const string SHTML = "shtml";
		public const string IDC = "idc";
		public const string HTX = "htx";
		public const string CFM = "cfm";
		public const string XML = "xml";
		public const string XSP = "xsp";
		public const string WML = "wml";

		protected Hashtable extensionTable;

		// use this member variable for specific purpose
		public object tag;

		public PageInfo()
		{
			// An initial capacity of 37 leaves room above the 17 defaults.
			extensionTable = new Hashtable(HASH_TABLE_SIZE);
			initExtensionTable();
		}

		public object Clone()
		{
			// The new instance fills in the defaults in its constructor and then swaps them for a
			// copy of this table; tag is not carried over.
			PageInfo pageInfo = new PageInfo();
			pageInfo.extensionTable = (Hashtable) extensionTable.Clone();

			return pageInfo;
		}

		protected void initExtensionTable()
		{
			string[] defaultExts = getDefaultFileExtensions();
			foreach(string fileExt in defaultExts)
			{
				addFileExtension(fileExt);
			}
		}

		public void setFileExtensions(string[] exts)
		{
			// Clears before adding, so the defaults are gone unless exts lists them again.
			extensionTable.Clear();

			foreach(string ext in exts)
			{
				addFileExtension(ext);
			}
		}

		public void addFileExtension(string ext)
		{
			// Keys compare by string equality, so "HTML" and "html" are separate entries; a null
			// key throws.
			if(!extensionTable.ContainsKey(ext))
			{
				extensionTable.Add(ext, null);
			}
		}

		public bool isPage(string extension)
		{
			if(extension == null) return true;

			return extensionTable.ContainsKey(extension);
		}

		public string[] getFileExtensions()
		{
			// The order follows Hashtable enumeration, not the order of insertion.
			ICollection fileExtCollection =	extensionTable.Keys;
			string[] fileExts = new string[fileExtCollection.Count];
			fileExtCollection.CopyTo(fileExts, 0);

			return fileExts;
		}

		public static string[] getDefaultFileExtensions()
		{
			return new string[]{
				HTM, HTML, SHTML, XHTML, 
				ASP, ASPX, JSP, 
				PHP, PHP3, PERL, CGI, IDC, HTX, CFM, 
				XML, XSP, WML};
		}
	}
}
