using System;
using System.Collections;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// The HTML tags whose attribute holds a link the parser follows: the key is the tag name and
	/// the value the attribute, both lower case.
	/// </summary>
	[Serializable()]
	public class LinkTagCollection : ICloneable
	{
		public const int DEFAULT_LINK_TAG_TABLE_SIZE = 37;

		public Hashtable linkTagTable;

		public LinkTagCollection()
		{
			linkTagTable = new Hashtable(DEFAULT_LINK_TAG_TABLE_SIZE);
			foreach (string[] pair in getDefaultLinkTags())
				linkTagTable.Add(pair[0], pair[1]);
		}

		/// <summary>
		/// Anchors, image maps, frames, images, scripts, style sheets, embedded objects, sounds,
		/// forms and backgrounds.
		/// </summary>
		public static string[][] getDefaultLinkTags()
		{
			return new string[][] {
				new string[] {"a", "href"},
				new string[] {"area", "href"},
				new string[] {"frame", "src"},
				new string[] {"iframe", "src"},
				new string[] {"img", "src"},
				new string[] {"script", "src"},
				new string[] {"link", "href"},
				new string[] {"embed", "src"},
				new string[] {"object", "data"},
				new string[] {"applet", "code"},
				new string[] {"bgsound", "src"},
				new string[] {"input", "src"},
				new string[] {"form", "action"},
				new string[] {"body", "background"},
				new string[] {"table", "background"},
				new string[] {"td", "background"},
			};
		}

		/// <summary>
		/// The attribute that holds the tag's link, or null when the tag is not followed.
		/// </summary>
		public string getAttribute(string tagName)
		{
			return (string)linkTagTable[tagName];
		}

		public object Clone()
		{
			LinkTagCollection other = new LinkTagCollection();
			other.linkTagTable = (Hashtable)linkTagTable.Clone();
			return other;
		}
	}
}
