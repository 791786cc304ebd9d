using System;
using System.Windows.Forms;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// The Browser tab: shows a web page, or a folder such as the project's save directory.
	/// </summary>
	public class WebBrowser : UserControl
	{
		public const string DEFAULT_PAGE = "about:blank";

		protected InternetSpiderDownload mainApplication;
		protected System.Windows.Forms.WebBrowser browser;
		protected string url;

		public WebBrowser(InternetSpiderDownload mainApplication)
		{
			this.mainApplication = mainApplication;
			browser = new System.Windows.Forms.WebBrowser();
			browser.Dock = DockStyle.Fill;
			Controls.Add(browser);
			Dock = DockStyle.Fill;
			gotoDefaultPage();
		}

		public void setURL(string url)
		{
			this.url = url;
			try
			{
				browser.Navigate(url);
			}
			catch (UriFormatException)
			{
			}
		}

		public string getURL()
		{
			return url;
		}

		public void gotoDefaultPage()
		{
			setURL(DEFAULT_PAGE);
		}
	}
}
