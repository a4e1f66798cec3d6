/*
 * A list cell type that adds nothing to ViewCell.
 */
using Xamarin.Forms;

namespace Lorrotra.Widgets
{
    public class TransparentBackgroundViewCell : ViewCell
    {
        public TransparentBackgroundViewCell()
        {
        }
    }
}
