/*
 * Holds the spider's cookie switches, which by default accept and return cookies only, plus
 * optional custom cookies and a free tag.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Velrinia.WebSpider
{
	[Serializable]
	public class CookiePreference : IPreference, ICloneable
	{
		public bool				shouldAcceptAndReturnCookies;
		public bool				shouldImportInternetExplorerCookies;
		public bool				shouldUseCustomCookies;

		public Cookie[]			customCookies;
		
		public object			tag;

		public CookiePreference()
		{
			shouldAcceptAndReturnCookies = true;
			shouldImportInternetExplorerCookies = false;
			shouldUseCustomCookies = false;

			// Null means there are no custom cookies, and Clone keeps it null.
			customCookies = null;
		}

		#region ICloneable Members

		public object Clone()
		{
			CookiePreference result = new CookiePreference();

			result.shouldAcceptAndReturnCookies = this.shouldAcceptAndReturnCookies;
			result.shouldImportInternetExplorerCookies = this.shouldImportInternetExplorerCookies;
			result.shouldUseCustomCookies = this.shouldUseCustomCookies;

			if (this.customCookies != null)
			{
				// Array.Clone is shallow, so both copies share the same Cookie objects.
				result.customCookies = (Cookie[])this.customCookies.Clone();
			}
			
			// The tag object is shared by reference and not copied.
			result.tag = this.tag;
		
			return result;
		}

		#endregion
	}
}
