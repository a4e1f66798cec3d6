/*
 * A content page holding a settable dismiss command that it never runs itself.
 */
using Xamarin.Forms;

namespace Lorrotra
{
	public class SectionPageRenderer : ContentPage
	{

		public SectionPageRenderer()
		{
			

		}
		public Command DismissToMainSectionCommand { get; set; }
	}
}
