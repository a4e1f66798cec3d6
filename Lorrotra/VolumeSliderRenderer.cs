/*
 * Empty View subclass adding nothing beyond View itself.
 */
using Xamarin.Forms;

namespace Lorrotra
{
    public class VolumeSliderRenderer : View
    {
		public VolumeSliderRenderer() { }
    }
}
