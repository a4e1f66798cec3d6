using Lorrotra.Api.Helpers;
using Lorrotra.Api.JSON;
using Lorrotra.Api.Responses;
using Lorrotra.Widgets;
using Plugin.GoogleAnalytics;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
    public partial class MainSectionPage : SectionContentPage
    {
        private object CreateSectionTitleCell()
        {
            // The top padding of 24 separates the band from the content above it.
            var outerLayout = new StackLayout
            {
                Padding = new Thickness(0, 24, 0, 0)
            };

            var titleBand = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0),
                BackgroundColor = ResolveStaticResource<Color>("articleOpinionBackgroundColor")
            };

            var accentStrip = new BoxView
            {
                HeightRequest = 3,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0),
                BackgroundColor = ResolveStaticResource<Color>("accentColor")
            };
            // The strip is added before the label, so it sits above the title on the shaded band.
            titleBand.Children.Add(accentStrip);

            var titleLabel = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 19,
                TextColor = ResolveStaticResource<Color>("textPrimaryDarkColor"),
                FontFamily = ResolveStaticResource<string>("fontRobotoSlabRegular"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Margin = new Thickness(8, 6, 8, 6)
            };
            // The cell's binding context is expected to carry a Section object; the path binds to
            // its Title.
            titleLabel.SetBinding(Label.TextProperty, "Section.Title");
            titleBand.Children.Add(titleLabel);

            outerLayout.Children.Add(titleBand);

            return new ViewCell { View = outerLayout };
        }

        private object CreateGroupHeaderCell()
        {
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(16, 24, 16, 4)
            };

            var titleLabel = new CustomLabel
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = ResolveStaticResource<double>("textSubTitleSize"),
                TextColor = new Color(0.8, 0.8, 0.8, 1),
                FontFamily = ResolveStaticResource<string>("fontRobotoSlabRegular"),
                HorizontalTextAlignment = TextAlignment.Center
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            layout.Children.Add(titleLabel);

            // Disabling the cell makes group headers non-selectable, so tapping one does nothing.
            return new ViewCell
            {
                IsEnabled = false,
                View = layout
            };
        }

        /// <summary>
        /// Looks up the key in this page's own resources first and falls back to the
        /// application-wide resources, so a page can override a shared colour or font. The cast
        /// throws if the stored value is of another type, and the application indexer throws if the
        /// key exists in neither place.
        /// </summary>
        private T ResolveStaticResource<T>(string key)
        {
            object value;
            // The null check matters because a page with no resources of its own has a null
            // Resources dictionary.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return (T)value;
            return (T)Application.Current.Resources[key];
        }
    }
}
