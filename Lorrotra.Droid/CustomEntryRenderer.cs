/*
 * Gives each CustomEntry's native Android text field a white background and padding of 8 dp at top
 * and bottom and 16 dp at the sides, applied whenever the renderer is attached to an element.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Lorrotra;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Android.Graphics.Color;

[assembly: ExportRenderer(typeof(CustomEntry), typeof(Lorrotra.Droid.CustomEntryRenderer))]
namespace Lorrotra.Droid
{
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer(Context context) 
            : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> eventArgs)
        {
            base.OnElementChanged(eventArgs);

            // Control can still be null here, and then no styling is applied.
            if( Control != null)
            {
                Control.SetBackgroundColor(White);

                // ApplyDimension turns dp into pixels for the screen density; at density 2.0, 8 dp
                // gives 16.0, which the int casts below truncate to 16 px.
                var paddingTop = TypedValue.ApplyDimension(ComplexUnitType.Dip, 8, Resources.DisplayMetrics);
                var paddingHorizontal = TypedValue.ApplyDimension(ComplexUnitType.Dip, 16, Resources.DisplayMetrics);

                Control.SetPadding((int)paddingHorizontal, (int)paddingTop, (int)paddingHorizontal, (int)paddingTop);
            }
        }
    }
}
