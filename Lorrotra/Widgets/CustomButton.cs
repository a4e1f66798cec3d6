/*
 * Button subclass holding four per-side padding values, each defaulting to 8.
 */
using Xamarin.Forms;

namespace Lorrotra.Widgets
{
	public class CustomButton : Button
	{
		public int PaddingTop { get; set; } = 8;
		public int PaddingBottom { get; set; } = 8;
		public int PaddingRight { get; set; } = 8;
		public int PaddingLeft { get; set; } = 8;
	}
}
