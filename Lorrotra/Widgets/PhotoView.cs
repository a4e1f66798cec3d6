/*
 * A view that holds a bindable image Source plus two zoom commands. Each assigned Source is first
 * coerced, turning file, resource and data URIs into matching source types, and then the changed
 * callback hands the source the view's binding context. OnZoomChanged runs the zoom command
 * opposite to the reported state.
 */
using System;
using FFImageLoading;
using DataUrlImageSource = FFImageLoading.Forms.DataUrlImageSource;
using EmbeddedResourceImageSource = FFImageLoading.Forms.EmbeddedResourceImageSource;
using ImageSourceConverter = FFImageLoading.Forms.ImageSourceConverter;
using ImageSource = Xamarin.Forms.ImageSource;
using UriImageSource = Xamarin.Forms.UriImageSource;
using Xamarin.Forms;

namespace Lorrotra.Widgets
{
    public class PhotoView : View
    {
        public Command EnableZoomCommand { get; set; }
        public Command DisableZoomCommand { get; set; }

        /// <summary>
        /// Coercion runs before the value is stored, and the changed callback runs only after the
        /// stored value changes.
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create("Source",
        typeof(ImageSource), typeof(PhotoView), default(ImageSource), BindingMode.OneWay, null,
        OnSourcePropertyChanged, null,
        CoerceImageSource, null);

        [Xamarin.Forms.TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// Static bridge to the virtual instance method, so subclasses can override coercion.
        /// </summary>
        static object CoerceImageSource(BindableObject bindable, object newValue)
        {
            return ((PhotoView)bindable).CoerceImageSource(newValue);
        }


        static void OnSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue != null)
            {
                // Manual binding context propagation
                BindableObject.SetInheritedBindingContext(newValue as BindableObject, bindable.BindingContext);
            }
        }


        protected virtual ImageSource CoerceImageSource(object newValue)
        {
            var uriImageSource = newValue as UriImageSource;
            if (uriImageSource != null)
            {
                // A UriImageSource with no Uri yields null here and falls through to be returned
                // unchanged.
                var url = uriImageSource.Uri?.OriginalString;
                if (url != null)
                {
                    if (uriImageSource.Uri.Scheme.Equals("file", StringComparison.OrdinalIgnoreCase))
                    {
                        return ImageSource.FromFile(uriImageSource.Uri.LocalPath);
                    }
                    else if (uriImageSource.Uri.Scheme.Equals("resource", StringComparison.OrdinalIgnoreCase))
                    {
                        return new EmbeddedResourceImageSource(uriImageSource.Uri);
                    }
                    else if (url.IsDataUrl())
                    {
                        return new DataUrlImageSource(url);
                    }
                }
            }

            // Any other ImageSource passes through as given, and a value that is not an
            // ImageSource becomes null.
            return newValue as ImageSource;
        }

        // MARK: Methods

        public void OnZoomChanged(bool isZoomed)
        {
            // A zoomed state runs DisableZoomCommand and an unzoomed state runs EnableZoomCommand,
            // each only if it is set and CanExecute allows it.
            if (isZoomed)
            {
                if (DisableZoomCommand != null && DisableZoomCommand.CanExecute(null))
                    DisableZoomCommand.Execute(null);
            }
            else
            {
                if (EnableZoomCommand != null && EnableZoomCommand.CanExecute(null))
                    EnableZoomCommand.Execute(null);
            }
        }
    }
}
