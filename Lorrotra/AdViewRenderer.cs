/*
 * Empty ContentView base type from which AdView inherits its view behavior.
 */
using Xamarin.Forms;

namespace Lorrotra
{
	public class AdViewRenderer : ContentView
	{
		#region Constructor

		public AdViewRenderer() { }

		#endregion
	}
}
