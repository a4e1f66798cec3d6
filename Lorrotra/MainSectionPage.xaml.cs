/*
 * Shows a section's article list, whose rows are built by a template selector. The XAML supplies
 * some of the selector's templates, and the constructor fills in the rest with templates built in
 * code. Each template builds a new ViewCell for each row. The cell binds labels and images to the
 * row item's properties, such as Entry, FirstEntry, SecondEntry, Title and SuperTitle. Colours,
 * fonts, sizes and converters are read from the page's resources first and then from the
 * application's. Two rows carry tap handlers: the political backstage image opens the political
 * background section, and the advertorial supertitle passes its row item to
 * OnAdvertorialArticleTapped. That handler either opens the advertorial's URL or pushes an article
 * carousel built from the current list with ads inserted, then positions the carousel on the
 * tapped entry and records it as read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorrotra.Models;
using Lorrotra.Utility;
using Lorrotra.Widgets;
using FFImageLoading.Forms;

namespace Lorrotra
{    
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainSectionPage : SectionContentPage
    {
        public string IntersitialAdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        public MainSectionPage(Section section) : base(section)
        {
            // An exception in any of the three steps is logged and then swallowed. The page still
            // finishes constructing, but the selector may be only partly filled or the views may
            // not have been handed on.
            try
            {
                InitializeComponent();
                // This must come after InitializeComponent, because the selector lives in the
                // resources that the XAML loads. The page's resource indexer throws on a missing
                // key, and the cast throws if the value is of another type. All selector templates
                // are set here before the list view is passed to InitializeViews.
                SetCodeBuiltTemplates((MainSectionItemTemplateSelector)Resources["MainSectionItemTemplateSelector"]);
                InitializeViews(ArticleListView, NoInternetView, BreakingNews);
            }
            catch(Exception ex)
            {
                // Only the page's type name and the stack trace are logged; the exception message
                // is not.
                Flurry.Xamarin.FlurryAgent.LogError(this.GetType().ToString(), ex.StackTrace);
            }
        }

        /// <summary>
        /// This handles the tap recognizer built in LoadAdvertorialSupertitleTemplate. That
        /// recognizer's CommandParameter is bound to the row item, so the item arrives as
        /// TappedEventArgs.Parameter. The method contains no await, so it runs to the end before
        /// returning.
        /// </summary>
        public async void OnAdvertorialArticleTapped(object sender, EventArgs args)
        {
            // Taps with any other event args, or with a parameter that is not an advertorial item,
            // are ignored.
            if (!(args is TappedEventArgs tappedEventArgs && tappedEventArgs.Parameter is MainSectionAdvertorialArticleListItem advertorialItem))
                return;

            // The carousel is created before the action is known. It is only pushed on the
            // OpenInCarousel branch.
            var carouselPage = new ArticleCarouselPage();
            // Toolbar items are already hidden at this point, so they stay hidden even when the
            // method returns early, for example when ArticleList is null.
            HideToolbarItems();
            var articleList = Context.ArticleList;
            if (articleList == null)
                return;
            // ToList takes a snapshot of the context's list. The carousel page is passed as
            // AdIdentifiable, which is null if it does not implement that interface.
            var articleItems = FilterOutNonArticleItems(articleList.ToList());
            var carouselItemSource = InsertAdsToCarouselItemSource(carouselPage as AdIdentifiable, articleItems);

            // Items are matched by entry Id against the advertorial's FirstEntry. Only
            // ArticleListItem items can match, so the result is null when that entry is not among
            // the articles.
            var selectedListItem = carouselItemSource.FirstOrDefault(arg => arg is ArticleListItem item && item.Entry.Id == advertorialItem.FirstEntry.Id);

            var advertorialAction   = HandleAdvertorialArticleTapped(advertorialItem.FirstEntry);

            switch (advertorialAction)
            {
                case AdvertorialOpenAction.OpenInCarousel:
                    // The push is not awaited. The carousel goes onto the stack before its items
                    // and current page are assigned; the steps after the switch fill and position
                    // it.
                    Navigation.PushAsync(carouselPage);
                    break;
                case AdvertorialOpenAction.OpenInNewWebViewPage:
                    OpenInNewWebViewPage(new Uri(advertorialItem.FirstEntry.ArticleDesktopUrl));
                    return;
                case AdvertorialOpenAction.OpenInSystemBrowser:
                    try
                    {
                        // Both a malformed URL and a failure in OpenUri are caught and ignored, so
                        // the tap then has no visible effect.
                        Device.OpenUri(new Uri(advertorialItem.FirstEntry.ArticleDesktopUrl));
                    }
                    catch (Exception) { }
                    return;
                case AdvertorialOpenAction.NoAction:
                    return;
            }

            // If the tapped entry is not in the item source, nothing below runs: the pushed
            // carousel gets no items and no position.
            if (selectedListItem == null)
                return;

            var selectedIndex       = carouselItemSource.IndexOf(selectedListItem);
            // new ObservableCollection copies carouselItemSource. That same collection instance
            // serves as both BindingContext and ItemsSource.
            carouselPage.BindingContext = new ObservableCollection<BaseListItem>(carouselItemSource);

            carouselPage.ItemsSource = carouselPage.BindingContext as ObservableCollection<BaseListItem>;
            // The index comes from the source list but is compared with the number of child pages.
            // When it is out of range, the list's selection is cleared and the carousel is not
            // positioned.
            if (selectedIndex < 0 || selectedIndex > carouselPage.Children.Count)
            {
                ArticleListView.SelectedItem = null;
                return;
            }

            var selectedItemId  = (selectedListItem as ArticleListItem)?.Entry.Id;
            // The child page is found by Entry Id rather than by index. A page whose context is
            // not an ArticleListItem yields a null id and never matches.
            var selectedPage    = carouselPage.Children.FirstOrDefault(arg => (arg.BindingContext as ArticleListItem)?.Entry.Id == selectedItemId);
            // Both the current page and the matched page must have an ArticleListItem as their
            // context; otherwise these two lines throw.
            var curEntId        = ((carouselPage.CurrentPage.BindingContext as ArticleListItem)).Entry.Id;
            var selectedEntId   = ((selectedPage.BindingContext as ArticleListItem)).Entry.Id;
            // The current page is only reassigned when it differs, so a carousel already showing
            // the tapped entry is not moved.
            if (curEntId != selectedEntId)
                carouselPage.CurrentPage = selectedPage;

            if (carouselPage is ArticleCarouselPage page)
                page.CarouselLoadingCompleted = true;

            if (carouselPage is LoadedItemIdentifiable loadedItemCarousel)
            {
                // CurrentItemId is read after positioning. StorageManager.Shared then records that
                // id as read, and a null id is skipped.
                var listItemId = loadedItemCarousel.CurrentItemId;
                if (listItemId != null) 
                    StorageManager.Shared.AddToReadArticles(listItemId);
            }

            // Toolbar items are hidden again at the end, together with the logo.
            HideToolbarItems();
            HideToolbarLogo();
        }

        /// <summary>
        /// This is attached by the political backstage template to its image container. It ignores
        /// sender and args, so every such row opens the same section.
        /// </summary>
        void Handle_PoliticalBackstageImageTapped(object sender, EventArgs e)
        {
            var section = Section.GetSection(SectionType.PoliticalBackground);
            OpenSection(section);
        }

        /// <summary>
        /// MainSectionPage.xaml gives the selector the templates written in XAML; these are the
        /// ones built in code below.
        /// </summary>
        void SetCodeBuiltTemplates(MainSectionItemTemplateSelector selector)
        {
            // Each assignment replaces whatever the XAML set for that property, so a template
            // built here takes the place of one declared in markup.
            selector.DateTemplate = CreateDateHeaderTemplate();
            selector.ArticleHeaderTemplate = CreateSectionHeaderTemplate();
            // These entries pass a method as the factory, so DataTemplate calls it directly for
            // each row. The others call a builder now that returns a DataTemplate wrapping a
            // lambda.
            selector.OpinionHeaderTemplate = new DataTemplate(CreateSectionTitleCell);
            selector.AlternativeArticleHeaderTemplate = new DataTemplate(CreateGroupHeaderCell);
            selector.BiggerStoryArticleTemplate = LoadBiggerStoryArticleTemplate();
            selector.MainArticleTemplate = LoadMainArticleTemplate();
            selector.PoliticalBackstageArticleTemplate = CreatePoliticalBackstageArticleTemplate();
            selector.ArticleWidgetLargeImageTemplate = CreateArticleWidgetLargeImageTemplate();
            selector.ArticleWidgetSmallImageTemplate = CreateArticleCellTemplate();
            // CreateImageCell is static, so advertorial image rows depend on no page state.
            selector.AdvertorialImageTemplate = new DataTemplate(CreateImageCell);
            selector.OpinionArticleTemplate = LoadOpinionArticleTemplate();
            selector.OpinionsFooterTemplate = CreateInnerCarouselTemplate();
            selector.AdvertorialArticleTemplate = new DataTemplate(LoadAdvertorialSupertitleTemplate);
            // Each ad row gets its own BannerAd, created inside the template.
            selector.AdTemplate = LoadBannerAdTemplate();
            selector.EmptyTemplate = LoadEmptyTemplate();
        }

		/// <summary>
		/// The date header cell is disabled, so the list cannot select it. It holds the date above
		/// a short accent underline.
		/// </summary>
		private DataTemplate CreateDateHeaderTemplate()
		{
			return new DataTemplate(() =>
			{
				var cell = new ViewCell
				{
					IsEnabled = false
				};

				var layout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(16),
					Spacing = 0
				};

				var dateLabel = new Label
				{
					FontSize = 13,
					TextColor = (Color)FindResource("textPrimaryDarkColor"),
					FontFamily = (string)FindResource("fontOpenSansRegular"),
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					Margin = new Thickness(0, 0, 0, 8)
				};
				// The text comes from DateString on the row item.
				dateLabel.SetBinding(Label.TextProperty, new Binding("DateString"));
				layout.Children.Add(dateLabel);

				// This is a 90 by 2 accent bar, centred under the date by the 8-unit bottom margin
				// of the label above.
				var underline = new BoxView
				{
					HeightRequest = 2,
					WidthRequest = 90,
					HorizontalOptions = LayoutOptions.Center,
					BackgroundColor = (Color)FindResource("accentColor")
				};
				layout.Children.Add(underline);

				cell.View = layout;
				return cell;
			});
		}

		/// <summary>
		/// Page resources take precedence, so a key present in both dictionaries returns the page's
		/// value. It returns null when neither dictionary has the key or when Application.Current
		/// is null.
		/// </summary>
		private object FindResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
			{
				return value;
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}
			return null;
		}

		/// <summary>
		/// This is the article group header: a 3-high accent line above the section title, wrapped
		/// in an outer layout with 24 units above and 6 below.
		/// </summary>
		private DataTemplate CreateSectionHeaderTemplate()
		{
			return new DataTemplate(() =>
			{
				var accentLine = new BoxView
				{
					HeightRequest = 3,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Margin = new Thickness(0, 0, 0, 8),
					BackgroundColor = (Color)FindStaticResource("accentColor")
				};

				var titleLabel = new CustomLabel
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
					FontSize = 19,
					TextColor = (Color)FindStaticResource("textPrimaryDarkColor"),
					FontFamily = (string)FindStaticResource("fontRobotoSlabRegular"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.Start
				};
				// The text comes from the path Section.Title on the row item.
				titleLabel.SetBinding(Label.TextProperty, "Section.Title");

				var headerContent = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(12, 8, 12, 0),
					Spacing = 0
				};
				headerContent.Children.Add(accentLine);
				headerContent.Children.Add(titleLabel);

				var headerContainer = new StackLayout
				{
					Padding = new Thickness(0, 24, 0, 6)
				};
				headerContainer.Children.Add(headerContent);

				return new ViewCell
				{
					View = headerContainer
				};
			});
		}

		/// <summary>
		/// The lookup order is the same as FindResource, but a key found in neither dictionary
		/// raises KeyNotFoundException instead of returning null.
		/// </summary>
		private object FindStaticResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
			{
				return value;
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}
			throw new KeyNotFoundException("StaticResource not found for key " + key);
		}

        /// <summary>
        /// This factory builds opinion headers; it is passed as a method and run for each row. It
        /// returns a ViewCell typed as object. The title sits on a band coloured
        /// articleOpinionBackgroundColor, with a 3-high accent strip along the band's top edge.
        /// </summary>
        private object CreateSectionTitleCell()
        {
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
            titleLabel.SetBinding(Label.TextProperty, "Section.Title");
            titleBand.Children.Add(titleLabel);

            outerLayout.Children.Add(titleBand);

            return new ViewCell { View = outerLayout };
        }

        /// <summary>
        /// This is the alternative group header: a disabled cell with a centred Title in fixed
        /// light grey (0.8 on each channel, fully opaque).
        /// </summary>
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

            return new ViewCell
            {
                IsEnabled = false,
                View = layout
            };
        }

        /// <summary>
        /// This looks in the page's resources first, then the application's. It requires
        /// Application.Current to be set, and a key missing from both throws from the indexer.
        /// </summary>
        private T ResolveStaticResource<T>(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return (T)value;
            return (T)Application.Current.Resources[key];
        }

		/// <summary>
		/// This builds the bigger-story row: a centred 40-point title, a 15-point summary and a 26
		/// by 26 arrow image, inside padding that is 24 at the bottom.
		/// </summary>
		DataTemplate LoadBiggerStoryArticleTemplate()
		{
			DataTemplate item = new DataTemplate(() =>
			{
				StackLayout layout = new StackLayout { Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(16, 4, 16, 24) };

				var topicTitle = new Widgets.CustomLabel { HorizontalTextAlignment = TextAlignment.Center };
				// Resources are read when a cell is built, so the converter must be in the page's
				// resources and the fonts and colours in the application's by then.
				topicTitle.SetBinding(Label.TextProperty, new Binding("Entry.MobileOrNormalTitle", converter: Resources["CapitalizeStringConverter"] as IValueConverter));
				topicTitle.FontSize = 40;
				// Reading the application's indexer throws when the font or colour key is absent.
				// A font value that is not a string becomes null through the as cast.
				topicTitle.FontFamily = Application.Current.Resources["fontOpenSansExtraBold"] as String;
				topicTitle.TextColor = (Color)Application.Current.Resources["textPrimaryDarkColor"];
				topicTitle.LineHeightFactor = 0.7f;
				topicTitle.Margin = new Thickness(0, 0, 0, 10);
				layout.Children.Add(topicTitle);
				var summary = new Widgets.CustomLabel { HorizontalTextAlignment = TextAlignment.Center };
				summary.SetBinding(Label.TextProperty, new Binding("Entry.Summary"));
				summary.FontSize = 15;
				summary.FontFamily = Application.Current.Resources["fontRobotoSlabBold"] as String;
				summary.TextColor = (Color)Application.Current.Resources["textPrimaryDarkColor"];
				summary.LineHeightFactor = 1;
				summary.Margin = new Thickness(0, 0, 0, 10);
				layout.Children.Add(summary);

				// The arrow image is loaded from the bundled file name in Source, so it needs no
				// binding.
				var arrow = new FFImageLoading.Forms.CachedImage()
				{
					HeightRequest = 26,
					WidthRequest = 26,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Source = "article_arrow.png",
					Aspect = Aspect.AspectFill,
				};

				layout.Children.Add(arrow);

				return new ViewCell { View = layout };
			});
			return item;
		}

		/// <summary>
		/// This builds the main article row: a 230-high banner image above a centred header, title,
		/// accent divider and summary, all on articlePrimaryBackgroundColor.
		/// </summary>
		DataTemplate LoadMainArticleTemplate()
		{
			return new DataTemplate(() => {
				ViewCell viewCell = new ViewCell();

				#region StackLayout
				StackLayout mainStackLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					BackgroundColor = (Color)App.Current.Resources["articlePrimaryBackgroundColor"],
					Padding = new Thickness(16),
					Spacing = 0,
					VerticalOptions = LayoutOptions.FillAndExpand
				};

				#region CachedImage
				// DownsampleHeight equals HeightRequest (230), so the decoded bitmap is scaled to
				// the displayed height.
				CachedImage bannerImage = new FFImageLoading.Forms.CachedImage
				{
					HeightRequest = 230,
					DownsampleHeight = 230,
					VerticalOptions = LayoutOptions.Center,
					LoadingPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("article_image_placeholder"),
					ErrorPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("article_image_placeholder"),
					Aspect = Aspect.AspectFill
				};
				// The banner loads from Entry.ImageUrlSdMobile on the row item.
				bannerImage.SetBinding(CachedImage.SourceProperty, new Binding("Entry.ImageUrlSdMobile"));
				mainStackLayout.Children.Add(bannerImage);
				#endregion

				StackLayout innerStackLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Padding = new Thickness(16, 8, 16, 16),
					VerticalOptions = LayoutOptions.FillAndExpand
				};

				#region Header
				Label labelSectionHeader = new Label
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = 120,
					TextColor = (Color)App.Current.Resources["accentColor"],
				};
				// The converter is read from the page's resources when the template runs, so
				// CapitalizeStringConverter must be registered before the list shows rows.
				labelSectionHeader.SetBinding(Label.TextProperty, new Binding("Header", converter: (IValueConverter)Resources["CapitalizeStringConverter"]));
				innerStackLayout.Children.Add(labelSectionHeader);
				#endregion

				#region Title
				Label labelTitle = new Widgets.CustomLabel
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Margin = new Thickness(0, 0, 0, 8),
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = 120,
					FontAttributes = FontAttributes.Bold,
					TextColor = (Color)App.Current.Resources["textPrimaryDarkColor"],
				};
				labelTitle.SetBinding(Label.TextProperty, new Binding("Entry.MobileOrNormalTitle"));
				innerStackLayout.Children.Add(labelTitle);
				#endregion

				#region Divider
				// This is an 80 by 2 accent divider with 16 units below it, placed before the
				// summary.
				BoxView boxView = new BoxView
				{
					HeightRequest = 2,
					WidthRequest = 80,
					HorizontalOptions = LayoutOptions.Center,
					Margin = new Thickness(0, 0, 0, 16),
					BackgroundColor = (Color)App.Current.Resources["accentColor"]
				};
				innerStackLayout.Children.Add(boxView);
				#endregion

				#region Summary
				Label labelSummary = new Widgets.CustomLabel
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = (double)App.Current.Resources["textSubTitleSize"],
					TextColor = (Color)App.Current.Resources["textPrimaryDarkColor"],
				};
				labelSummary.SetBinding(Label.TextProperty, new Binding("Entry.Summary"));
				innerStackLayout.Children.Add(labelSummary);
				#endregion

				mainStackLayout.Children.Add(innerStackLayout);
				#endregion

				viewCell.View = mainStackLayout;

				return viewCell;
			});
		}

		/// <summary>
		/// This builds the political backstage row in a RelativeLayout: a 50-high gap holding a
		/// separator, a title block below it, and a tappable image laid over both.
		/// </summary>
		private DataTemplate CreatePoliticalBackstageArticleTemplate ()
		{
			return new DataTemplate (() => {
				var layout = new RelativeLayout ();

				var topGap = new StackLayout {
					Orientation = StackOrientation.Vertical,
					HeightRequest = 50,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				// StyleId is only set when it is empty, so an existing value is kept.
				if (topGap.StyleId == null)
					topGap.StyleId = "politicalBackstageArticleTopGap";

				// A top margin of 47 plus a height of 3 fills the 50-high gap exactly, so the
				// separator lies along the gap's bottom edge.
				var separator = new BoxView {
					HeightRequest = 3,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Margin = new Thickness (0, 47, 0, 0),
					BackgroundColor = (Color)GetStaticResource ("articlePoliticalBackstageSeparatorColor")
				};
				topGap.Children.Add (separator);

				layout.Children.Add (topGap,
					widthConstraint: Constraint.RelativeToParent (parent => parent.Width));

				var titleContainer = new StackLayout {
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness (24, 45, 24, 24),
					BackgroundColor = (Color)GetStaticResource ("articlePoliticalBackstageBackgroundColor")
				};

				var titleLabel = new CustomLabel {
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = (double)GetStaticResource ("textHeadlineLargeSize"),
					FontFamily = (string)GetStaticResource ("fontOpenSansRegular"),
					TextColor = (Color)GetStaticResource ("textPrimaryDarkColor")
				};
				titleLabel.SetBinding (Label.TextProperty, new Binding ("Entry.MobileOrNormalTitle",
					converter: (IValueConverter)GetStaticResource ("QuoteStringConverter")));
				titleContainer.Children.Add (titleLabel);

				// The title block takes its x from the gap's X and its y from the gap's Height,
				// which is 50 once laid out, and spans the full width. Its 45 top padding starts
				// the title text at about 95.
				layout.Children.Add (titleContainer,
					Constraint.RelativeToView (topGap, (parent, view) => view.X),
					Constraint.RelativeToView (topGap, (parent, view) => view.Height),
					Constraint.RelativeToParent (parent => parent.Width));

				var imageContainer = new StackLayout {
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.CenterAndExpand
				};
				// Tapping anywhere in the image container calls
				// Handle_PoliticalBackstageImageTapped.
				var tapGesture = new TapGestureRecognizer ();
				tapGesture.Tapped += Handle_PoliticalBackstageImageTapped;
				imageContainer.GestureRecognizers.Add (tapGesture);

				var image = new CachedImage {
					HeightRequest = 100,
					Source = ImageSource.FromFile ("political_backstage.png"),
					Aspect = Aspect.AspectFit
				};
				imageContainer.Children.Add (image);

				// The image container is added last and placed from the parent's X and Y with the
				// full width. The 100-high image therefore covers the 50-high gap and reaches 50
				// units into the title block.
				layout.Children.Add (imageContainer,
					Constraint.RelativeToParent (parent => parent.X),
					Constraint.RelativeToParent (parent => parent.Y),
					Constraint.RelativeToParent (parent => parent.Width));

				return new TransparentBackgroundViewCell {
					View = layout
				};
			});
		}

		/// <summary>
		/// This looks in the page's resources, then the application's, and returns null when
		/// neither has the key.
		/// </summary>
		private object GetStaticResource (string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value;
			return null;
		}

        /// <summary>
        /// Builds one article row as a ViewCell; each call returns a fresh cell tree, so rows
        /// share no view instances. Every resource lookup throws if the key is missing from the
        /// application dictionary (the converter: the page's), and the casts throw if a resource
        /// has a different type.
        /// </summary>
        private DataTemplate CreateArticleWidgetLargeImageTemplate()
        {
            return new DataTemplate(() =>
            {
                var __rootElement = new global::Xamarin.Forms.ViewCell();
                // Each cell gets its own name scope, separate from the page's.
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(__rootElement, new global::Xamarin.Forms.Internals.NameScope());
                var _mainStackLayout = new global::Xamarin.Forms.StackLayout();
                _mainStackLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
                _mainStackLayout.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                _mainStackLayout.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(12.0, 8.0, 12.0, 0.0));
                _mainStackLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);

                var topSeparator = new global::Xamarin.Forms.BoxView();
                topSeparator.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 1.0);
                topSeparator.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                topSeparator.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0.0, 0.0, 0.0, 16.0));
                topSeparator.BackgroundColor = (Color)Application.Current.Resources["articleTopSeparatorColor"];
                // The top separator is shown only while the row's HasTopBorder is true.
                topSeparator.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("HasTopBorder"));
                _mainStackLayout.Children.Add(topSeparator);

                var _featuredContentImage = new global::FFImageLoading.Forms.CachedImage();
                _featuredContentImage.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 260.0);
                _featuredContentImage.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                _featuredContentImage.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                // A downsample height of 260 matches the 260 height request.
                _featuredContentImage.SetValue(global::FFImageLoading.Forms.CachedImage.DownsampleHeightProperty, 260.0);
                _featuredContentImage.SetValue(global::FFImageLoading.Forms.CachedImage.LoadingPlaceholderProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("article_image_placeholder"));
                _featuredContentImage.SetValue(global::FFImageLoading.Forms.CachedImage.ErrorPlaceholderProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("article_image_placeholder"));
                _featuredContentImage.SetBinding(global::FFImageLoading.Forms.CachedImage.SourceProperty, new global::Xamarin.Forms.Binding("Entry.ImageUrlSdMobile"));
                _featuredContentImage.SetValue(global::FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFill);
                _mainStackLayout.Children.Add(_featuredContentImage);

                var _mainLabelStackLayout = new global::Xamarin.Forms.StackLayout();
                _mainLabelStackLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
                _mainLabelStackLayout.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                _mainLabelStackLayout.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0.0, 16.0, 0.0, 16.0));
                _mainLabelStackLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 8.0);

                var _superTitleStackLayout = new global::Xamarin.Forms.StackLayout();
                _superTitleStackLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
                _superTitleStackLayout.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                _superTitleStackLayout.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                _superTitleStackLayout.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(4.0));
                _superTitleStackLayout.BackgroundColor = (Color)Application.Current.Resources["accentColor"];
                // The whole super-title band, including its label, is hidden when HasSuperTitle is
                // false.
                _superTitleStackLayout.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("HasSuperTitle"));

                var _superTitleLabel = new global::Xamarin.Forms.Label();
                _superTitleLabel.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                // The converter comes from the page's indexer, so it throws when the page lacks
                // CapitalizeStringConverter, and the cast throws if the value is of another type.
                _superTitleLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("SuperTitle", converter: (IValueConverter)Resources["CapitalizeStringConverter"]));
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
                titleLabel.SetValue(Lorrotra.Widgets.CustomLabel.LineHeightFactorProperty, 0.8f);
                _mainLabelStackLayout.Children.Add(titleLabel);

                var dateLabel = new global::Xamarin.Forms.Label();
                // The published date goes through the same capitalising converter as the super
                // title.
                dateLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("Entry.PublishedDateTime", converter: (IValueConverter)Resources["CapitalizeStringConverter"]));
                dateLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, 13.0);
                dateLabel.TextColor = (Color)Application.Current.Resources["textSecondaryColor"];
                dateLabel.FontFamily = (string)Application.Current.Resources["fontRobotoSlabRegular"];
                _mainLabelStackLayout.Children.Add(dateLabel);
                _mainStackLayout.Children.Add(_mainLabelStackLayout);
                __rootElement.View = _mainStackLayout;
                return __rootElement;
            });
        }

		/// <summary>
		/// This builds the small-image article row: a 130 by 120 image on the left, with super
		/// title, title and date on the right. It is internal, so code elsewhere in the assembly
		/// can call it too.
		/// </summary>
		internal DataTemplate CreateArticleCellTemplate()
		{
			return new DataTemplate(() =>
			{
				var separator = new BoxView
				{
					HeightRequest = 1d,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Margin = new Thickness(0d, 0d, 0d, 16d),
					BackgroundColor = (Color)LookupResource("articleTopSeparatorColor")
				};

				var image = new CachedImage
				{
					WidthRequest = 130d,
					HeightRequest = 120d,
					VerticalOptions = LayoutOptions.Start,
					DownsampleHeight = 120d,
					LoadingPlaceholder = "article_image_placeholder",
					ErrorPlaceholder = "article_image_placeholder",
					Aspect = Aspect.AspectFill,
					Margin = new Thickness(0d, 0d, 12d, 0d)
				};
				// This row loads Entry.ImageUrlSD, not the ImageUrlSdMobile used by the larger
				// templates.
				image.SetBinding(CachedImage.SourceProperty, new Binding("Entry.ImageUrlSD"));

				var superTitleLabel = new Label
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = (double)LookupResource("textBodySize"),
					FontFamily = (string)LookupResource("fontOpenSansBold"),
					TextColor = (Color)LookupResource("textPrimaryLightColor")
				};
				superTitleLabel.SetBinding(Label.TextProperty, new Binding("SuperTitle", converter: (IValueConverter)LookupResource("CapitalizeStringConverter")));

				var superTitleLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Start,
					Padding = new Thickness(4d),
					Margin = new Thickness(0d, 8d, 0d, 0d),
					BackgroundColor = (Color)LookupResource("accentColor")
				};
				superTitleLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSuperTitle"));
				superTitleLayout.Children.Add(superTitleLabel);

				var titleLabel = new CustomLabel
				{
					FontSize = 18d,
					TextColor = (Color)LookupResource("textPrimaryDarkColor"),
					FontFamily = (string)LookupResource("fontOpenSansExtraBold")
				};
				titleLabel.SetBinding(Label.TextProperty, new Binding("Entry.MobileOrNormalTitle"));
				titleLabel.SetValue(CustomLabel.LineHeightFactorProperty, 0.9f);

				var dateLabel = new Label
				{
					FontSize = 13d,
					TextColor = (Color)LookupResource("textSecondaryColor"),
					FontFamily = (string)LookupResource("fontRobotoSlabRegular")
				};
				dateLabel.SetBinding(Label.TextProperty, new Binding("Entry.PublishedDateTime", converter: (IValueConverter)LookupResource("CapitalizeStringConverter")));

				var textLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(0d, -6d, 0d, 0d)
				};
				textLayout.Children.Add(superTitleLayout);
				textLayout.Children.Add(titleLabel);
				textLayout.Children.Add(dateLabel);

				// This horizontal stack has zero spacing; the image's 12-unit right margin
				// provides the gap before the text.
				var contentLayout = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					VerticalOptions = LayoutOptions.FillAndExpand,
					Spacing = 0d
				};
				contentLayout.Children.Add(image);
				contentLayout.Children.Add(textLayout);

				var rootLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(12d, 0d, 12d, 16d),
					Spacing = 0d
				};
				rootLayout.Children.Add(separator);
				rootLayout.Children.Add(contentLayout);

				return new ViewCell { View = rootLayout };
			});
		}

		/// <summary>
		/// This looks in the page's resources, then the application's, and returns null when
		/// neither has the key or when Application.Current is null.
		/// </summary>
		private object LookupResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}

        /// <summary>
        /// This factory is static and reads no resources, so it works no matter what either
        /// dictionary holds. One converter instance produces both placeholders.
        /// </summary>
        private static ViewCell CreateImageCell()
        {
            var placeholderConverter = new FFImageLoading.Forms.ImageSourceConverter();

            var image = new CachedImage
            {
                HeightRequest = 250d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                DownsampleHeight = 250d,
                LoadingPlaceholder = (ImageSource)placeholderConverter.ConvertFromInvariantString("article_image_placeholder"),
                ErrorPlaceholder = (ImageSource)placeholderConverter.ConvertFromInvariantString("article_image_placeholder"),
                Aspect = Aspect.AspectFill
            };
            image.SetBinding(CachedImage.SourceProperty, new Binding("Entry.ImageUrlSdMobile"));

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(16d)
            };
            layout.Children.Add(image);

            return new ViewCell { View = layout };
        }

		private DataTemplate LoadOpinionArticleTemplate ()
		{
			// Resources are looked up when each row is built, so the converters must be in the page's
			// resources and the other keys in the application's by then, or the lookup throws.
			return new DataTemplate (() => {
				// This builds the opinion row: a top separator, then the author photo beside the
				// author name, a short separator and the quoted title.
				StackLayout mainStackLayout = new StackLayout { 
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					BackgroundColor = (Color)Application.Current.Resources["articleOpinionBackgroundColor"]
				};

				BoxView topSeparator = new BoxView {
					HeightRequest = 1,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					BackgroundColor = (Color)Application.Current.Resources["articleOpinionTopSeparatorColor"],
					Margin = new Thickness (0)
				};

				mainStackLayout.Children.Add (topSeparator);

				StackLayout commentStackLayout = new StackLayout { 
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(24, 20, 16, 20),
				};

				CachedImage authorPhotoImage = new CachedImage {
					Aspect = Aspect.AspectFit,
					WidthRequest = 100,
					HeightRequest = 100,
					DownsampleHeight = 100,
					VerticalOptions = LayoutOptions.Start,
					Margin = new Thickness (0, 0, 20, 0)
				};
				authorPhotoImage.SetBinding (CachedImage.SourceProperty, "Entry.AuthorImageUrl" );
				// CircleTransformation crops the 100 by 100 author photo to a circle.
				authorPhotoImage.Transformations.Add (new FFImageLoading.Transformations.CircleTransformation ());
				commentStackLayout.Children.Add (authorPhotoImage);

				StackLayout detailsStackLayout = new StackLayout {
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};

				Label author = new Label {
					FontSize = 16,
					FontFamily = (string)Application.Current.Resources ["fontRobotoSlabBold"],
					TextColor = (Color)Application.Current.Resources["accentColor"]
				};

				// The page indexer throws if the key is absent. The as cast yields null when the
				// value is not a CapitalizeStringConverter, and the name is then shown
				// unconverted.
				author.SetBinding(Label.TextProperty, "Entry.Author", converter: (Resources["CapitalizeStringConverter"] as CapitalizeStringConverter));

				detailsStackLayout.Children.Add (author);

				BoxView middleSeparator = new BoxView {
					HeightRequest = 2,
					WidthRequest = 25,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Start,
					BackgroundColor = (Color)Application.Current.Resources["articleOpinionMiddleSeparatorColor"],
					Margin = new Thickness (0)
				};

				detailsStackLayout.Children.Add (middleSeparator);

				CustomLabel mobileOrNormalTitle = new CustomLabel {
					FontSize = 20,
					FontFamily = (string)Application.Current.Resources ["fontOpenSansItalic"],
					TextColor = (Color)Application.Current.Resources["articleOpinionCommentColor"]
				};

				// The same rule applies here: a QuoteStringConverter resource of another type
				// leaves the title unquoted.
				mobileOrNormalTitle.SetBinding(Label.TextProperty, "Entry.MobileOrNormalTitle", converter: (Resources["QuoteStringConverter"] as QuoteStringConverter));

				detailsStackLayout.Children.Add (mobileOrNormalTitle);

				commentStackLayout.Children.Add (detailsStackLayout);

				mainStackLayout.Children.Add (commentStackLayout);

				ViewCell cell = new ViewCell {
					View = mainStackLayout
				};

				return cell;
			});
		}

        /// <summary>
        /// This builds the opinions footer row: a square, shadowless Frame outlined in
        /// textSecondaryColor, holding the item's Title in a light serif font.
        /// </summary>
        private DataTemplate CreateInnerCarouselTemplate()
        {
            DataTemplate InnerCarouselTemplate = new DataTemplate(() => {
                var frame = new Frame() { 
                        VerticalOptions = LayoutOptions.CenterAndExpand, 
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        HasShadow = false,
                        CornerRadius = 0,
                        OutlineColor = FindResource<Color>("textSecondaryColor"),
                        Padding = 15,
                        IsClippedToBounds = true
                    };

                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Padding = 16
                };

                var label = new Widgets.CustomLabel { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };
                label.SetBinding(Label.TextProperty, new Binding("Title")); 
                label.FontFamily = FindResource<string>("fontRobotoSlabLight");
                label.TextColor = FindResource<Color>("textSecondaryColor");

                frame.Content = label;


                layout.Children.Add(frame);
                return new ViewCell
                {
                    View = layout
                };
            });

            return InnerCarouselTemplate;
        }

        /// <summary>
        /// This factory builds the advertorial row and is passed as a method. A supertitle box
        /// straddles the line between the image and the title, with all vertical positions computed
        /// from the image.
        /// </summary>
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
            // The image and the large title show SecondEntry, while the supertitle shows
            // FirstEntry, which is the entry that OnAdvertorialArticleTapped opens.
            advertorialArticleImage.SetBinding(CachedImage.SourceProperty, "SecondEntry.ImageUrlSdMobile");
            // The y expression always evaluates to 36, because parent.Y is multiplied by zero. The
            // image therefore spans 36 to 296.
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
            // The border's y is 36 + 259 = 295, so this 3-high line covers the image's last unit
            // and ends at 298.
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
            // The supertitle is limited to two lines and truncated at the tail.
            supertitleLabel.SetValue(CustomLabel.MaxLinesProperty, 2);

            var supertitleTap = new TapGestureRecognizer();
            supertitleTap.Tapped += OnAdvertorialArticleTapped;
            // The path "." binds the CommandParameter to the row item itself, which is how the
            // handler receives the advertorial item as Parameter.
            supertitleTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            supertitleLabel.GestureRecognizers.Add(supertitleTap);

            supertitleBackground.Children.Add(supertitleLabel);
            advertorialArticleSupertitle.Children.Add(supertitleBackground);
            // The y is the image's Height plus 22 (260 + 22 = 282), and the box is 32 high. It
            // therefore spans 282 to 314 and covers the border at 295–298.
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
            // The title block starts at the border's Y + 3 = 298. Its 42 top padding places the
            // text at 340, below the supertitle box's bottom at 314.
            layout.Children.Add(titleContainer,
                xConstraint: Constraint.RelativeToView(advertorialArticleBorder, (parent, view) => view.X),
                yConstraint: Constraint.RelativeToView(advertorialArticleBorder, (parent, view) => view.Y + 3d));

            cell.View = layout;
            return cell;
        }

        /// <summary>
        /// This looks in the page's resources, then the application's indexer, which throws on a
        /// missing key; the cast throws on a value of another type. Calls that give a type argument
        /// bind to this overload, not the null-returning FindResource(string).
        /// </summary>
        private T FindResource<T>(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return (T)value;
            }
            return (T)Xamarin.Forms.Application.Current.Resources[key];
        }

        DataTemplate LoadBannerAdTemplate () {
            // The template creates a new BannerAd for every ad row, so rows share no ad view.
            return new DataTemplate (() => new ViewCell { View = new Widgets.BannerAd () });
        }

        DataTemplate LoadEmptyTemplate () {
            // An empty row has a 1-high blank layout, so it takes almost no space.
            return new DataTemplate (() => new ViewCell { View = new StackLayout { HeightRequest = 1 } });
        }
    }

    /// <summary>
    /// The members have no explicit values, so they are numbered 0 to 7 in declaration order.
    /// Reordering or inserting members changes those numbers.
    /// </summary>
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
