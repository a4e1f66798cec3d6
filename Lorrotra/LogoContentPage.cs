/*
 * Plain ContentPage subclass that only calls the base constructor.
 */
using Xamarin.Forms;

namespace Lorrotra
{
	public class LogoContentPage : ContentPage
	{
		public LogoContentPage() : base()
		{
		}
	}
}
