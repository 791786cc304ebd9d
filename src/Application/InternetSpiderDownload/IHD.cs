/*
 * Declares an interface of one bool method and one void method.
 */
namespace Velrinia.Application.InternetSpiderDownload
{
	public interface IHD
	{
		bool hdc();
		void hdact();
	}
}
