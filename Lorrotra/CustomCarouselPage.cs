/*
 * A carousel page holding two settable gesture commands that it never executes itself.
 */
using Xamarin.Forms;

namespace Lorrotra
{
	public class CustomCarouselPage:CarouselPage
	{
		public CustomCarouselPage()
		{
			
		}
		public Command DisableGestureRecognizersCommand { get; set; }
		public Command EnableGestureRecognizersCommand { get; set; }
	}
}
