using Xamarin.Forms;

namespace Lorrotra.Widgets
{
    /// <summary>
    /// An absolute layout that should give the seams between 'tiles' where layout issues
    /// can leave small gaps.  So layout with 0 width / height should ensure enough space
    /// for as much as 1 device independent pixel loss on each adjacent item.
    /// </summary>
    public class FixedAbsoluteLayout : AbsoluteLayout
    {
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Lays out one unit wider and taller so adjacent tiles overlap; 320x480 becomes
            // 321x481.
            base.LayoutChildren(x, y, width + 1, height + 1);
        }
    }
}
