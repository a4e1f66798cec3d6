/*
 * A carousel page holding gesture-toggle commands assigned from outside, with a virtual
 * RefreshGestureToggle that does nothing unless overridden.
 */
using Xamarin.Forms;

using Newtonsoft.Json;

namespace Lorrotra
{
    public class NewspaperArticlePageRenderer : CarouselPage
    {
		#region Utils

        public Command DisableGestureRecognizersCommand { get; set; }
        public Command EnableGestureRecognizersCommand { get; set; }

        public virtual void RefreshGestureToggle()
        {
        }

        #endregion

    }
}
