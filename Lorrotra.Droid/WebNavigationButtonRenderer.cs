/*
 * Removes the native background from each WebNavigationButton and tints its compound drawables
 * with the web_navigation_button color state list, so the icon color follows the button's view
 * state, including whether it is enabled.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;
using Lorrotra.Droid;
using Lorrotra.Widgets;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(WebNavigationButton), typeof(WebNavigationButtonRenderer))]
namespace Lorrotra.Droid
{
    public class WebNavigationButtonRenderer : ButtonRenderer
    {
        public WebNavigationButtonRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.Background = null;

                // The array has four slots (left, top, right, bottom), and a slot is null where no
                // drawable is set; null slots pass through unchanged.
                Drawable[] compoundDrawables = Control.GetCompoundDrawables();
                Drawable drawableLeft = ApplyColorStateListToDrawable(compoundDrawables[0], Resource.Color.web_navigation_button); // Left
                Drawable drawableTop = ApplyColorStateListToDrawable(compoundDrawables[1], Resource.Color.web_navigation_button); // Top
                Drawable drawableRight = ApplyColorStateListToDrawable(compoundDrawables[2], Resource.Color.web_navigation_button); // Right
                Drawable drawableBottom = ApplyColorStateListToDrawable(compoundDrawables[3], Resource.Color.web_navigation_button); // Bottom
                Control.SetCompoundDrawables(drawableLeft, drawableTop, drawableRight, drawableBottom);
            }
        }

        /// <summary>
        /// Copies IsEnabled to the native button, whose enabled state the tint lists can pick
        /// colors by.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != null && e.PropertyName.Equals("IsEnabled"))
            {
                Control.Enabled = Element.IsEnabled;
            }
        }

        private Drawable ApplyColorStateListToDrawable(Drawable drawable, int colorListResId)
        {
            if (drawable == null)
                return drawable;

            // Wrap returns a tintable drawable; the wrapped one is returned and set on the button,
            // because the tint list is applied to it, not to the original.
            Drawable wrappedDrawable = DrawableCompat.Wrap(drawable);
            DrawableCompat.SetTintList(wrappedDrawable,
                ContextCompat.GetColorStateList(Context, colorListResId));

            return wrappedDrawable;
        }
    }
}
