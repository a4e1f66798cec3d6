using Xamarin.Forms;

namespace Lorrotra
{
    public partial class MainSectionPage
    {
        private sealed partial class bk
        {
            /// <summary>
            /// Builds one article row as a ViewCell; each call returns a fresh cell tree, so rows
            /// share no view instances. Every resource lookup throws if the key is missing from the
            /// application dictionary, and the casts throw if a resource has a different type.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var __rootElement = new global::Xamarin.Forms.ViewCell();
                // Gives the cell its own name scope so names inside the template stay local to
                // each row.
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(__rootElement, new global::Xamarin.Forms.Internals.NameScope());
                var _mainStackLayout = new global::Xamarin.Forms.StackLayout();
                _mainStackLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
                _mainStackLayout.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                _mainStackLayout.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(12.0, 8.0, 12.0, 0.0));
                // Zero spacing means all vertical gaps come from explicit margins and padding: 8
                // above the divider, 16 below it, 16 above and below the text block.
                _mainStackLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);

                var topSeparator = new global::Xamarin.Forms.BoxView();
                topSeparator.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 1.0);
                topSeparator.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                // The 16-unit bottom margin belongs to the divider, so when HasTopBorder is false
                // the gap vanishes with it.
                topSeparator.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0.0, 0.0, 0.0, 16.0));
                topSeparator.BackgroundColor = (Color)Application.Current.Resources["articleTopSeparatorColor"];
                topSeparator.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("HasTopBorder"));
                _mainStackLayout.Children.Add(topSeparator);

                var _featuredContentImage = new global::FFImageLoading.Forms.CachedImage();
                _featuredContentImage.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 260.0);
                _featuredContentImage.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                _featuredContentImage.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                // Decodes the picture at the same 260-unit height it is shown at, so large source
                // images are not kept in memory at full size.
                _featuredContentImage.SetValue(global::FFImageLoading.Forms.CachedImage.DownsampleHeightProperty, 260.0);
                _featuredContentImage.SetValue(global::FFImageLoading.Forms.CachedImage.LoadingPlaceholderProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("article_image_placeholder"));
                // The same placeholder is shown while loading and after a failed load, so a broken
                // image URL leaves the row looking like it is still waiting.
                _featuredContentImage.SetValue(global::FFImageLoading.Forms.CachedImage.ErrorPlaceholderProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("article_image_placeholder"));
                _featuredContentImage.SetBinding(global::FFImageLoading.Forms.CachedImage.SourceProperty, new global::Xamarin.Forms.Binding("Entry.ImageUrlSdMobile"));
                // AspectFill fills the full width and 260 height, cropping whatever does not fit
                // the box.
                _featuredContentImage.SetValue(global::FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFill);
                _mainStackLayout.Children.Add(_featuredContentImage);

                var _mainLabelStackLayout = new global::Xamarin.Forms.StackLayout();
                _mainLabelStackLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
                _mainLabelStackLayout.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                _mainLabelStackLayout.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0.0, 16.0, 0.0, 16.0));
                // An 8-unit gap between kicker, headline and date; a hidden kicker is skipped by
                // the stack, so no extra gap is left for it.
                _mainLabelStackLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 8.0);

                var _superTitleStackLayout = new global::Xamarin.Forms.StackLayout();
                _superTitleStackLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
                _superTitleStackLayout.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                // Start keeps the coloured kicker box only as wide as its text instead of
                // stretching across the row.
                _superTitleStackLayout.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                _superTitleStackLayout.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(4.0));
                _superTitleStackLayout.BackgroundColor = (Color)Application.Current.Resources["accentColor"];
                // Hides the whole coloured box, not just the label, so no empty accent strip
                // appears without a kicker.
                _superTitleStackLayout.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("HasSuperTitle"));

                var _superTitleLabel = new global::Xamarin.Forms.Label();
                _superTitleLabel.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                // The kicker and the date both go through the shared CapitalizeStringConverter
                // resource.
                _superTitleLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("SuperTitle", converter: (IValueConverter)Application.Current.Resources["CapitalizeStringConverter"]));
                _superTitleLabel.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, global::Xamarin.Forms.TextAlignment.Center);
                _superTitleLabel.FontSize = (double)Application.Current.Resources["textBodySize"];
                _superTitleLabel.FontFamily = (string)Application.Current.Resources["fontOpenSansBold"];
                _superTitleLabel.TextColor = (Color)Application.Current.Resources["textPrimaryLightColor"];
                _superTitleStackLayout.Children.Add(_superTitleLabel);
                _mainLabelStackLayout.Children.Add(_superTitleStackLayout);

                var titleLabel = new global::Lorrotra.Widgets.CustomLabel();
                titleLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("Entry.MobileOrNormalTitle"));
                titleLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, 21.0);
                titleLabel.TextColor = (Color)Application.Current.Resources["textPrimaryDarkColor"];
                titleLabel.FontFamily = (string)Application.Current.Resources["fontOpenSansExtraBold"];
                // A factor of 0.8 packs the headline lines closer than the default of 1.
                titleLabel.SetValue(Lorrotra.Widgets.CustomLabel.LineHeightFactorProperty, 0.8f);
                _mainLabelStackLayout.Children.Add(titleLabel);

                var dateLabel = new global::Xamarin.Forms.Label();
                dateLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("Entry.PublishedDateTime", converter: (IValueConverter)Application.Current.Resources["CapitalizeStringConverter"]));
                dateLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, 13.0);
                dateLabel.TextColor = (Color)Application.Current.Resources["textSecondaryColor"];
                dateLabel.FontFamily = (string)Application.Current.Resources["fontRobotoSlabRegular"];
                _mainLabelStackLayout.Children.Add(dateLabel);
                _mainStackLayout.Children.Add(_mainLabelStackLayout);
                __rootElement.View = (global::Xamarin.Forms.View)_mainStackLayout;
                return __rootElement;
            }
        }
    }
}
