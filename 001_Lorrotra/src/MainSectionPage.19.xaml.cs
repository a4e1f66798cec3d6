using System;

using FFImageLoading.Forms;

using Lorrotra.Application.Exports;
using Lorrotra.Application.Managers;
using Lorrotra.Application.Services;
using Lorrotra.Pages.Article.Detail;
using Lorrotra.Utility;
using Lorrotra.Widgets;

using Xamarin.Forms;

namespace Lorrotra
{
    public partial class MainSectionPage : SectionContentPage
    {
        public MainSectionPage(string sectionName, SectionManager.SubSectionArguments args) : base(sectionName, args)
        {
            try
            {
                InitializeComponent();
                root.BindingContext = new ItemListViewModel(ArticleService.GetArticleFromSection(sectionName));
                root.OnAdvertorialArticleTapped = OnAdvertorialArticleTapped;
                entriesHeaderView.attach(GetSectionArticleService(), this);
            }
            catch(Exception ex)
            {
                // Failures during construction are only logged, so the page can still be shown
                // half-built.
                Flurry.Xamarin.FlurryAgent.LogError(this.GetType().ToString(), ex.StackTrace);
            }
        }

        ~MainSectionPage()
        {
            // The service is found again by section name, and a null result skips the stop call.
            GetSectionArticleService()?.stop();
            // This unhooks the header view from the section service when the page is finalized, so
            // the service no longer holds the page.
            entriesHeaderView.dettach(GetSectionArticleService(), this);
        }

        protected override ArticleService GetSectionArticleService()
        {
            return ArticleService.GetArticleFromSection(sectionName);
        }

        private ViewCell LoadAdvertorialSupertitleTemplate()
        {
            var cell = new ViewCell();
            var layout = new RelativeLayout();

            var advertorialArticleImage = new CachedImage
            {
                StyleId = "advertorialArticleImage",
                DownsampleHeight = 260d,
                HeightRequest = 260d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Aspect = Aspect.AspectFill
            };
            // The picture and the headline below both bind to SecondEntry, while the caption strip
            // binds to FirstEntry, so the strip's title and tap target belong to a different
            // article from the picture.
            advertorialArticleImage.SetBinding(CachedImage.SourceProperty, "SecondEntry.ImageUrlSdMobile");
            layout.Children.Add(advertorialArticleImage,
                yConstraint: Constraint.RelativeToParent(parent => parent.Y * 0d + 36d),
                widthConstraint: Constraint.RelativeToParent(parent => parent.Width));

            var advertorialArticleBorder = new BoxView
            {
                StyleId = "advertorialArticleBorder",
                HeightRequest = 3d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = FindResource<Color>("accentColor")
            };
            layout.Children.Add(advertorialArticleBorder,
                xConstraint: Constraint.RelativeToView(advertorialArticleImage, (parent, view) => view.X),
                yConstraint: Constraint.RelativeToView(advertorialArticleImage, (parent, view) => view.Y + 259d),
                widthConstraint: Constraint.RelativeToParent(parent => parent.Width));

            var advertorialArticleSupertitle = new StackLayout
            {
                StyleId = "advertorialArticleSupertitle",
                Orientation = StackOrientation.Vertical,
                HeightRequest = 32d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(32d, 0d, 32d, 0d),
                Spacing = 0d
            };

            var supertitleBackground = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = FindResource<Color>("accentColor"),
                Padding = new Thickness(8d, 6d, 8d, 6d),
                Spacing = 0d
            };

            var supertitleLabel = new CustomLabel
            {
                HorizontalTextAlignment = TextAlignment.Center,
                FontFamily = FindResource<string>("fontRobotoSlabBold"),
                FontSize = FindResource<double>("textBodySize"),
                TextColor = FindResource<Color>("textPrimaryLightColor"),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            supertitleLabel.SetBinding(Label.TextProperty, new Binding("FirstEntry.MobileOrNormalTitle", converter: FindResource<IValueConverter>("CapitalizeStringConverter")));
            // Long titles stop at two lines and are cut off at the end instead of pushing the
            // strip past its 32 height.
            supertitleLabel.SetValue(CustomLabel.MaxLinesProperty, 2);

            var supertitleTap = new TapGestureRecognizer();
            supertitleTap.Tapped += OnAdvertorialArticleTapped;
            // The whole binding context is passed as the tap parameter, so the handler receives
            // the item and can pick the article from it.
            supertitleTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            supertitleLabel.GestureRecognizers.Add(supertitleTap);

            supertitleBackground.Children.Add(supertitleLabel);
            advertorialArticleSupertitle.Children.Add(supertitleBackground);
            layout.Children.Add(advertorialArticleSupertitle,
                xConstraint: Constraint.RelativeToView(advertorialArticleImage, (parent, view) => view.X),
                yConstraint: Constraint.RelativeToView(advertorialArticleImage, (parent, view) => view.Height + 22d),
                widthConstraint: Constraint.RelativeToParent(parent => parent.Width));

            var titleContainer = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(16d, 42d, 16d, 16d),
                Spacing = 0d
            };

            var titleLabel = new CustomLabel
            {
                HorizontalTextAlignment = TextAlignment.Center,
                FontFamily = FindResource<string>("fontOpenSansExtraBold"),
                FontSize = FindResource<double>("textHeadlineSize"),
                TextColor = FindResource<Color>("textPrimaryDarkColor")
            };
            titleLabel.SetBinding(Label.TextProperty, "SecondEntry.MobileOrNormalTitle");
            titleLabel.SetValue(CustomLabel.LineHeightFactorProperty, 0.7f);

            titleContainer.Children.Add(titleLabel);
            layout.Children.Add(titleContainer,
                xConstraint: Constraint.RelativeToView(advertorialArticleBorder, (parent, view) => view.X),
                yConstraint: Constraint.RelativeToView(advertorialArticleBorder, (parent, view) => view.Y + 3d));

            cell.View = layout;
            return cell;
        }

        private T FindResource<T>(string key)
        {
            object value;
            // Page resources take precedence over application resources with the same key. A null
            // page dictionary falls through to the application lookup.
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return (T)value;
            }
            // This indexer throws if the key is missing from the application resources. The cast
            // throws if the stored value is not of type T.
            return (T)Xamarin.Forms.Application.Current.Resources[key];
        }
    }

    public enum EntriesLayoutType
    {
        ADVERTORIAL_LARGE_WITHA_SUBTITLE_AND_SUPERTITLE,
        ADVERTORIAL_LARGE_WITHA_SUBTITLE_AND_NONE,
        ADVERTORIAL_LARGE_WITHA_NONE_AND_SUPERTITLE,
        ADVERTORIAL_LARGE_WITHA_NONE_AND_NONE,
        ADVERTORIAL_2_ENTRIES,
        ADVERTORIAL_3_ENTRIES,
        ENTRIES_2_ENTRIES,
        ADVERTORIAL_1_ENTRY_P1_2_ENTRIES
    }

}
