/*
 * A list cell whose whole view is one cached image, loaded from the standard-definition image URL
 * of the bound ArticleListItem.
 */
using Lorrotra.Models;
using Xamarin.Forms;
using FFImageLoading.Forms;

namespace Lorrotra.Widgets
{
    public class CustomViewCell : ViewCell
    {
        #region Variabled Declaration

        private readonly CachedImage cachedImage;

        #endregion

        #region ctor

        public CustomViewCell()
        {
                cachedImage = new CachedImage();
                View = cachedImage;
        }

        #endregion

        #region Property

        public bool IsImageLoaded { get; set; }

        #endregion

        #region Methood

        protected override void OnBindingContextChanged()
        {
            var item = BindingContext as ArticleListItem;

            // A null context, or one of any other type, returns early: the previous image source
            // stays and the base handler is skipped.
            if (item == null)
                return;

            cachedImage.Source = item.Entry.ImageUrlSD;

            base.OnBindingContextChanged();
        }

        #endregion
    }
}
