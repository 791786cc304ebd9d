using System;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{   
	/// <summary>
	/// A linkinfo object that is being used to hold the returned link info
	/// </summary>
	[Serializable]
	public class LinkInfo
	{
		/// <summary>
		/// Plain holder for a found link, turned into a parsing or download job on enqueue.
		/// </summary>
		public string url, description;

		public LinkInfo(string url, string description)
		{
			this.url = url;
			this.description = description;
		}
	}
}
