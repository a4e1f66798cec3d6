/*
 * Sets the native Android button's padding from the four CustomButton padding values, given in dp,
 * after converting them to pixels once the native control has been created.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Lorrotra.Widgets;
using Android.Util;

[assembly: ExportRenderer(typeof(CustomButton), typeof(Lorrotra.Droid.CustomButtonRenderer))]

namespace Lorrotra.Droid
{
    public class CustomButtonRenderer : ButtonRenderer
    {
        public CustomButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> eventArgs)
        {
            base.OnElementChanged(eventArgs);

            // Padding is applied only here, when the element is attached to a newly created native
            // button.
            if (Control != null)
            {
                var xfButton = Element as CustomButton;

                var PaddingTop = DpToPixels(xfButton.PaddingTop);
                var PaddingBottom = DpToPixels(xfButton.PaddingBottom);
                var PaddingRight = DpToPixels(xfButton.PaddingRight);
                var PaddingLeft = DpToPixels(xfButton.PaddingLeft);
                Control.SetPadding(PaddingLeft, PaddingTop, PaddingRight, PaddingBottom);
            }
        }

        /// <summary>
        /// ApplyDimension with Dip multiplies by the display density and the cast truncates. For
        /// example, 8 dp at density 2.0 gives 16 px, and 1 dp at density 1.5 gives 1.5, stored as
        /// 1.
        /// </summary>
        int DpToPixels(int dp)
        {
            return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, Context.Resources.DisplayMetrics);
        }
    }
}
