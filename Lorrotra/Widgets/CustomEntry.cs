/*
 * Entry subclass whose constructor only calls the base constructor.
 */
using Xamarin.Forms;

namespace Lorrotra.Widgets
{
	public class CustomEntry : Entry
	{
		public CustomEntry () : base ()
		{

		}
	}
}
