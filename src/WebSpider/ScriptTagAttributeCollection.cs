/*
 * Keeps the HTML attribute names that can carry script (event handlers plus href) as keys of a
 * hashtable with null values, so callers can ask by name whether an attribute may hold script. The
 * constructor fills the table from the static name list. contains does an exact, case-sensitive
 * key lookup, and Clone gives a copy with its own table.
 */
using System;
using System.Collections;

namespace Velrinia.WebSpider
{
	[Serializable()]
	public class ScriptTagAttributeCollection:ICloneable
	{
		/// <summary>DEFAULT_SCRIPT_TAG_ATTRIBUTE_TABLE_SIZE</summary>
		public const int DEFAULT_SCRIPT_TAG_ATTRIBUTE_TABLE_SIZE = 37;

		/// <summary>scriptTagAttributeTable</summary>
		public Hashtable scriptTagAttributeTable;
		
		// --------------------------------------------------------------------
		// reserve
		// --------------------------------------------------------------------
		/// <summary>tag</summary>
		public object tag;

		// --------------------------------------------------------------------
		// Constructor
		// --------------------------------------------------------------------
		/// <summary>Constructor ScriptTagAttributeCollection</summary>
		public ScriptTagAttributeCollection()
		{
			// The size is only a starting capacity; the table still grows if more names are added.
			scriptTagAttributeTable = new Hashtable(DEFAULT_SCRIPT_TAG_ATTRIBUTE_TABLE_SIZE);
			init();
		
		}
		// ---------------------------------------------------------------
		/// <summary>getScriptEventTagAttributes</summary>
		public static string[] getScriptEventTagAttributes()
		{
			string[] attributeStrings = null;

			// The array is built anew on each call, so a caller changing the returned array does
			// not change later results.
			string[] onclick ={
								  "onload",
								  "onunload",
								  "onclick", 
								  "ondblclick",
								  "onmousedown", 
								  "onmouseup", 
								  "onmouseover",
								  "onmousemove", 
								  "onmouseout", 
								  "onfocus", 
								  "onblur", 
								  "onkeypress",
								  "onkeydown",
								  "onkeyup",
								  "onsubmit",
								  "onreset",
								  "onselect",
								  "onchange",
								  "href", 
							  };
			attributeStrings = onclick;

			return attributeStrings;

		}
		// ---------------------------------------------------------------
		protected void init()
		{
			// Hashtable.Add throws on a repeated key, so a duplicate in the list would make the
			// constructor fail.
			foreach (string key in  getScriptEventTagAttributes())
				scriptTagAttributeTable.Add(key, (string)null);
		}
		
		// ---------------------------------------------------------------
		/// <summary>contains</summary>
		public Boolean contains(string attributeName)
		{
			return scriptTagAttributeTable.ContainsKey(attributeName);
		}
		
		// ---------------------------------------------------------------
		/// <summary>Clone</summary>
		public object Clone()
		{
			ScriptTagAttributeCollection other = new ScriptTagAttributeCollection();
			
			other.scriptTagAttributeTable.Clear();
			
			// This replaces the table the new instance filled itself; a shallow copy is enough
			// because every value is null.
			other.scriptTagAttributeTable = (Hashtable)scriptTagAttributeTable.Clone();
			
			// Cloning works only while tag is null; any other value throws.
			if (tag != null)
			{
				throw new Exception("ScriptTagAttributeCollection, Clone(), reserved field, 'tag', is used without proper cloning");
			}
			return other;
		}
	}
}
