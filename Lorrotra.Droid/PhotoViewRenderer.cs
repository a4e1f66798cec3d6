/*
 * Shows a PhotoView element's image in a zoomable native photo view, downloading URI sources with
 * FFImageLoading while a loading placeholder is displayed. A new element or a source change
 * installs a fresh scale listener and starts LoadImage, which releases the drawable shown before
 * and, after its await, shows the result only if that source is still current. The drawable being
 * shown is held in shownDrawable until the next load or disposal releases it. The listener
 * multiplies the zoom steps and tells the element whether the view is zoomed away from scale 1.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Drawables;
using FFImageLoading.Forms;
using Lorrotra.Droid;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using SelfDisposingBitmapDrawable = FFImageLoading.Drawables.SelfDisposingBitmapDrawable;

[assembly: ExportRenderer(typeof(PhotoView), typeof(PhotoViewRenderer))]
namespace Lorrotra.Droid
{
    public class PhotoViewRenderer : ViewRenderer<PhotoView, UK.CO.Senab.Photoview.PhotoView>
    {
        /// <summary>
        /// Property name matched against change notifications to spot a new image source.
        /// </summary>
        private const string SourceProperty = "Source";

        private UK.CO.Senab.Photoview.PhotoView photoView;

        /// <summary>
        /// The FFImageLoading drawable whose bitmap the view currently shows, or null while the
        /// placeholder is shown.
        /// </summary>
        private SelfDisposingBitmapDrawable shownDrawable;

        private PhotoView PhotoView => Element;

        private ImageSource Source => PhotoView.Source;

        public PhotoViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<PhotoView> e)
        {
            base.OnElementChanged(e);

            // The native view is created once and reused when the renderer moves to another
            // element.
            if( Control == null)
            {
                photoView = new UK.CO.Senab.Photoview.PhotoView(Context);
                SetNativeControl(this.photoView);
            }

            if( e.OldElement != null)
            {
                // Clears the previous element's image before the new element's image is loaded.
                photoView.SetImageBitmap(null);
            }

            if( e.NewElement != null)
            {
                photoView.SetScaleType(ImageView.ScaleType.FitCenter);
                // A new listener for each element restarts the cumulative scale at 1.
                this.photoView.SetOnScaleChangeListener(new OnScaleChangeListener(this.Element));
                this.LoadImage();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case SourceProperty:
                    this.OnSourceChanged();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.shownDrawable?.SetNoLongerDisplayed();
            base.Dispose(disposing);
        }

        private void OnSourceChanged()
        {
            // The view shows the new image unzoomed, so the cumulative scale restarts at 1 too.
            this.photoView.SetOnScaleChangeListener(new OnScaleChangeListener(this.Element));
            this.LoadImage();
        }

        /// <summary>
        /// async void, so callers do not wait for the download; every exception inside is caught
        /// and logged.
        /// </summary>
        private async void LoadImage()
        {
            try
            {
                this.photoView.SetImageDrawable(ContextCompat.GetDrawable(Context, Resource.Drawable.image_with_background_loading));
                // The drawable whose bitmap the view showed is no longer displayed.
                this.shownDrawable?.SetNoLongerDisplayed();
                this.shownDrawable = null;

                // Any other kind of source, and a null one, leaves the placeholder showing.
                if (!(this.Source is UriImageSource uriImageSource))
                {
                    return;
                }

                // Awaits the download; an exception here is logged and the placeholder stays.
                var result = await FFImageLoading.ImageService.Instance.LoadUrl(uriImageSource.Uri.AbsoluteUri).AsBitmapDrawableAsync();
                // Shown only while it is still the element's source (after a new source or element,
                // the load begun then decides what the view shows); the cached drawable then stays
                // displayed while the view shows its bitmap, until the next load or disposal, so
                // the cache never frees that bitmap under the view.
                if (this.Element?.Source == uriImageSource)
                {
                    this.photoView.SetImageBitmap(result.Bitmap);
                    this.shownDrawable = result;
                }
                else
                    result.SetNoLongerDisplayed();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("[PhotoView] Image not loaded: " + ex.Message);
            }
        }

        private class OnScaleChangeListener : Java.Lang.Object, UK.CO.Senab.Photoview.PhotoViewAttacher.IOnScaleChangeListener
        {
            private PhotoView photoView;

            /// <summary>
            /// Product of every scale step since this listener was created, which is the zoom
            /// relative to the unzoomed image.
            /// </summary>
            private float cumulScaleFactor;

            private const float DELTA = 1.0f / 100.0f;

            public OnScaleChangeListener(PhotoView photoView)
            {
                this.photoView = photoView;
                this.cumulScaleFactor = 1.0f;
            }

            /// <summary>
            /// Example: steps of 2.0 then 0.5 bring the product back to 1.0 and report not zoomed;
            /// 1.005 lies within DELTA (0.01) of 1 and also counts as not zoomed, while 1.02
            /// reports zoomed.
            /// </summary>
            public void OnScaleChange(float scaleFactor, float focusX, float focusY)
            {
                cumulScaleFactor *= scaleFactor;
                this.photoView.OnZoomChanged(!IsValueApproximate(1.0f, this.cumulScaleFactor));
            }

            private bool IsValueApproximate(float expectedValue, float value)
            {
                return Math.Abs(expectedValue - value) < DELTA;
            }
        }
    }
}
