/*
 * Shows one feed article inside PageGrid and swaps that grid's children between a web view, a
 * timed loading spinner, an offline message that retries on tap, and a full-screen ad. Setup is
 * lazy. OnAppearing calls InitializeElementsIfNeeded, which builds the XAML, the share,
 * save-for-later and font-size toolbar items, and the font-size popup, each guarded so it is built
 * once. The article comes from BindingContext, either a FeedEntry or an ArticleListItem. Links
 * tapped in the article go to the system browser, a newly pushed ArticlePage, or a modal web view
 * page. Views are found by scanning PageGrid by child type, so the spinner and offline
 * StackLayouts are told apart only by what they contain.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using FFImageLoading.Forms;
using FormsPopup;
using Lorrotra.Models;
using Lorrotra.Widgets;
using Plugin.Connectivity;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticlePage : ContentPage
    {
        /// <summary>
        /// The toolbar items stay null until InitializeToolbarItems runs, and
        /// IsToolbarItemsInitialized tests for exactly that.
        /// </summary>
        ToolbarItem ShareButton;
        ToolbarItem ReadItLaterButton;
        ToolbarItem FontSizeButton;
        /// <summary>
        /// Keeps the last web view built by SetupArticleWebView, even after RemovePageChildren
        /// takes it out of the grid, so OnAppearing can put the same view back.
        /// </summary>
        public CustomArticleWebView webView;
		public bool IsFontPopupInitialized;
        public Popup fontPopup { get; private set; }

        /// <summary>
        /// Becomes true only after InitializeComponent has run; PageGrid and the other XAML
        /// elements do not exist before that.
        /// </summary>
        public bool IsInitialized { get; private set; }
        public bool IsToolbarItemsInitialized {
            get { return ShareButton != null && ReadItLaterButton != null && FontSizeButton != null; }
        }
		/// <summary>
		/// Unwraps the binding context: a FeedEntry is returned as is, an ArticleListItem gives its
		/// Entry, and anything else, including no context yet, gives null.
		/// </summary>
		private FeedEntry Context {
			get { 
				if (BindingContext is FeedEntry) {
					return BindingContext as FeedEntry;
				} else if (BindingContext is ArticleListItem) {
					return (BindingContext as ArticleListItem).Entry;
				}
				return null;
			}
		}

        /// <summary>
        /// Inside a CarouselPage the first OnAppearing skips setup and later ones run it. Outside a
        /// carousel setup runs on every appearance, and the guards in InitializeElementsIfNeeded
        /// make the repeat calls cheap.
        /// </summary>
        bool isInitialAppearingDuringCarouselLoading = true;

        /// <summary>
        /// Construction builds no views, so callers must run InitializeXamlComponent or
        /// InitializeElementsIfNeeded before touching PageGrid.
        /// </summary>
        public ArticlePage()
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (!(Parent is CarouselPage)) {
                InitializeElementsIfNeeded();
            }
            
            if (isInitialAppearingDuringCarouselLoading) {
                isInitialAppearingDuringCarouselLoading = false;
            } else {
                InitializeElementsIfNeeded();
            }

            // An about:blank source means SetupArticleWebView was called with loadEmptyPage, so
            // the real article URL is loaded only now, when the page is shown.
            if (webView != null && webView.Source is UrlWebViewSource && (webView.Source as UrlWebViewSource).Url == "about:blank") {
                var source = webView.Source as UrlWebViewSource;
                if (CrossConnectivity.Current.IsConnected) {
                    // A web view taken out of the grid while offline is put back in place of the
                    // offline view.
                    if (GetWebView() == null) {
                        RemoveNoInternetView();
                        PageGrid.Children.Add(webView);
                    }
                    // Not awaited: the spinner is added straight away and is removed three seconds
                    // later, or earlier when ShowWebView runs.
                    SetupLoaderAsync();
                    source.Url = Context?.ArticleUrl;
                    webView.Source = source;
                } else {
                    // While offline the grid is cleared and the offline view is shown; the webView
                    // field keeps the view so the online branch can add it back later.
                    RemovePageChildren();
                    SetupNoInternetViewAsync();
                }
            }
        }

        public void InitializeXamlComponent()
        {
            InitializeComponent();            
            IsInitialized = true;
        }

        /// <summary>
        /// Each step is guarded and can be repeated. The read-it-later icon is refreshed on every
        /// call, so it follows the current storage state each time the page appears.
        /// </summary>
        public void InitializeElementsIfNeeded()
        {
            if (!IsInitialized) {
                InitializeXamlComponent();
            }
            if (!IsToolbarItemsInitialized) {
                InitializeToolbarItems();
            }
			if (!IsFontPopupInitialized) {
				InitializePopup();
			}
            ToggleReadItLaterIconState();
        }

        /// <summary>
        /// Builds the three toolbar items and adds them at once. The Read it Later command is set
        /// afterwards by ToggleReadItLaterIconState, which InitializeElementsIfNeeded calls next.
        /// </summary>
        void InitializeToolbarItems()
        {
            // Share Page
            ShareButton = new ToolbarItem("Share", "share.png", () =>
            {
                // Each field falls back to fixed text or an empty URL when there is no Context.
                var msg = new ShareMessage
                {
                    Title = Context?.Title ?? "Title message",
                    Text = Context?.Title ?? "Text message",
                    Url = Context?.ArticleDesktopUrl ?? "",
                };
                CrossShare.Current.Share(msg, new ShareOptions { ExcludedUIActivityTypes = new ShareUIActivityType[0] });
                // Analytics
                long id = 0;
                // With no Context or a non-numeric Id, TryParse fails and the event is sent with
                // id 0.
                long.TryParse(Context?.Id, out id);
                GoogleAnalyticsManager.Shared.Track_App_Event(AnalyticsTrackingCategories.Article.Title(), "Share", "SharedArticleWithId", id);

            }, ToolbarItemOrder.Default, 0);

            // Read it Later
            ReadItLaterButton = new ToolbarItem("Read it Later", "save_article.png", () =>
            {
                // The tap has already run the Command (save or remove); it is replaced here, so
                // the next tap runs the opposite action.
                ToggleReadItLaterIconState();
            }, ToolbarItemOrder.Default, 0); 

            // Font Selection Page          
            FontSizeButton = new ToolbarItem("Font Size", "font_size.png", DisplayFontSizePopup, ToolbarItemOrder.Default, 0);

            ShowToolbarItems();
        }
        /// <summary>
        /// Picks the command and icon from whether the article is already in My Articles. It does
        /// nothing without a Context, and it needs ReadItLaterButton to exist already.
        /// </summary>
        void ToggleReadItLaterIconState()
        {
            if (Context == null) {
                return;
            }
            if (StorageManager.Shared.MyArticlesContains(Context)) {
                // Both command methods use Context.Id directly; they depend on this method
                // attaching them only when Context is not null.
                ReadItLaterButton.Command = new Command(RemoveCurrentArticleFromMyArticles);
                ReadItLaterButton.Icon = "bookmark_added.png";
            } else {
                ReadItLaterButton.Command = new Command(SaveCurrentArticleToMyArticles);
                ReadItLaterButton.Icon = "save_article.png";
            }
        }
        /// <summary>
        /// Saving also drops the article from the read list, while removing it from My Articles
        /// marks it as read, so the two methods undo each other's storage changes.
        /// </summary>
        void SaveCurrentArticleToMyArticles()
        {
            StorageManager.Shared.AddToMyArticles(Context);
            StorageManager.Shared.RemoveFromReadArticles(Context.Id);
            // Analytics
            long id = 0;
            long.TryParse(Context.Id, out id);
            GoogleAnalyticsManager.Shared.Track_App_Event(AnalyticsTrackingCategories.Article.Title(), "MyArticles", "SaveArticleWithId", id);
        }
        void RemoveCurrentArticleFromMyArticles()
        {
            StorageManager.Shared.RemoveFromMyArticles(Context);
            StorageManager.Shared.AddToReadArticles(Context.Id);
            // Analytics
            long id = 0;
            long.TryParse(Context.Id, out id);
            GoogleAnalyticsManager.Shared.Track_App_Event(AnalyticsTrackingCategories.Article.Title(), "MyArticles", "RemoveArticleWithId", id);
        }

        /// <summary>
        /// This runs once, when the items are created, so the Read it Later item is left out for
        /// good if Context is null or IsPolitialBackstage is set at that moment. A binding context
        /// set later does not add it.
        /// </summary>
        void ShowToolbarItems()
        {
            if (ShareButton != null) {
                ToolbarItems.Add(ShareButton);
            }
            if (ReadItLaterButton != null && Context != null && !Context.IsPolitialBackstage) {
                ToolbarItems.Add(ReadItLaterButton);
            }
            if (FontSizeButton != null) {
                ToolbarItems.Add(FontSizeButton);
            }
        }

        void HideToolbarItems()
        {
            ToolbarItems.Remove(ShareButton);
            ToolbarItems.Remove(ReadItLaterButton);
            ToolbarItems.Remove(FontSizeButton);
        }

        /// <summary>
        /// Builds the font popup once and registers it with the page through PopupPageInitializer.
        /// DisplayFontSizePopup will only show the popup once it has a Parent.
        /// </summary>
        public void InitializePopup()
        {
            var contentView = GetPopupContentView();

            fontPopup = new Popup()
            {
                XPositionRequest = 0.5,
                YPositionRequest = 0.5,
			    ContentWidthRequest = Device.Idiom == TargetIdiom.Tablet ? 0.8 : 0.4,
			    ContentHeightRequest = 0.1,
                WidthRequest = 200,
                HeightRequest = 50,
			    Body = new ContentView()
                {
					Padding = 10,
	                BackgroundColor = Color.Black,
					Content = contentView,
				}
            };

            // Popup_Tapped closes the popup on backdrop taps and turns carousel swiping back on.
            fontPopup.Tapped += Popup_Tapped;

            var fontPopupInitializer = new PopupPageInitializer(this);
            fontPopupInitializer.Add(fontPopup);
            IsFontPopupInitialized = true;
        }
        View GetPopupContentView()
        {
            // The range is 8 to 24 and starts at 16, matching FontSize's starting value.
            var fontSlider = new Slider(8, 24, 16) {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
            };
            fontSlider.ValueChanged += (sender, e) =>
            {
                // Sends the gap between the slider and the current FontSize, not between the old
                // and new slider values. Example: FontSize 16 and the slider dragged to 19.6 gives
                // Convert.ToInt16(3.6) = 4, so FontSize becomes 20.
                IncreaseArticleWebViewFontSize(System.Convert.ToInt16(e.NewValue - FontSize));
            };

            var dimA = new Button() {
                Text = "A",
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                FontFamily = "RobotoSlab-Bold",
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
                WidthRequest = 40,
                BackgroundColor = Color.Transparent,
            };
            dimA.Clicked += (sender, e) =>
            {
                // At the slider minimum the tap is ignored. Otherwise, with FontSize 16, FontSize
                // becomes 15, then setting the slider to 15 fires ValueChanged with a step of 0,
                // which sends size 15 to the page a second time.
                if (fontSlider.Value.Equals(fontSlider.Minimum)) {
                    return;
                }
                IncreaseArticleWebViewFontSize(-1);
                fontSlider.Value = FontSize;
            };

            var plusA = new Button() {
                Text = "A",
                TextColor = Color.White,
                FontAttributes = FontAttributes.Bold,
                FontFamily = "RobotoSlab-Bold",
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                WidthRequest = 40,
                BackgroundColor = Color.Transparent,
            };
            plusA.Clicked += (sender, e) =>
            {
                // Mirrors the smaller-text button: nothing happens at the maximum, otherwise
                // FontSize goes up by one and the slider follows.
                if (fontSlider.Value.Equals(fontSlider.Maximum)) {
                    return;
                }
                IncreaseArticleWebViewFontSize(1);
                fontSlider.Value = FontSize;
            };

            var sizeStackLayout = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Children = {
                    dimA,
                    fontSlider,
                    plusA,
                }
            };

            return sizeStackLayout;
        }

		// Will close the Menu if user taps outside the popup content
        void Popup_Tapped(object sender, PopupTappedEventArgs e)
        {
            // Only taps on the backdrop close the popup; taps on the slider and buttons in the
            // body are ignored.
            if (e.Section == PopupSectionType.Backdrop) {
                // Enable the Gesture Recognizers again, since the function to disable them is asynchronous and thus always 1 step behind
                if (Parent is ArticleCarouselPage && (Parent as ArticleCarouselPage).EnableGestureRecognizersCommand != null && (Parent as ArticleCarouselPage).EnableGestureRecognizersCommand.CanExecute(null)) {
                    (Parent as ArticleCarouselPage).EnableGestureRecognizersCommand.Execute(null);
                }
                e.Popup.Hide();
            }
        }

        /// <summary>
        /// Holds the font size last sent to the web page. It changes only while the web view is the
        /// first child of PageGrid.
        /// </summary>
        int FontSize = 16;
        void IncreaseArticleWebViewFontSize(int step)
        {
            // IsArticleWebViewLoaded is true for any child, so the extra test that the first child
            // is a WebView is what stops size changes while a spinner or offline view comes first.
            if (IsArticleWebViewLoaded && PageGrid.Children.Count > 0 && PageGrid.Children.First() is WebView) {
                var webView = (WebView) PageGrid.Children.First();
                FontSize = FontSize + step;
                // Runs the page's own changeFontSize script with the new absolute size.
                webView?.Eval($"changeFontSize({FontSize})");
            }
        }

		/// <summary>
		/// Returns quietly if the popup was never built or never attached. Swiping in the parent
		/// ArticleCarouselPage is turned off while the popup is open.
		/// </summary>
		void DisplayFontSizePopup()
        {
            if (fontPopup == null || fontPopup.Parent == null) {
				return;
			}
            // Disable the Gesture Recognizers
            if (Parent is ArticleCarouselPage && (Parent as ArticleCarouselPage).DisableGestureRecognizersCommand != null && (Parent as ArticleCarouselPage).DisableGestureRecognizersCommand.CanExecute(null)) {
				(Parent as ArticleCarouselPage).DisableGestureRecognizersCommand.Execute(null);
			}
			fontPopup.Show();
		}

        /// <summary>
        /// Counts any child, whether web view, spinner, offline view or ad, as loaded.
        /// </summary>
        public bool IsArticleWebViewLoaded {
            get {
                return PageGrid.Children.Count > 0;
            }
        }

		/// <summary>
		/// Returns the first CustomArticleWebView in the grid, or null when it has been removed,
		/// for example after going offline.
		/// </summary>
		public CustomArticleWebView GetWebView()
        {
            foreach (var child in PageGrid.Children) {
                if (child is CustomArticleWebView) {
                    return child as CustomArticleWebView;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing while a web view is already in the grid. Online, it builds a new view,
        /// which replaces the webView field, wires the four navigation handlers and loads either
        /// the article or about:blank. Offline, it clears the grid and shows the retry view.
        /// </summary>
        public void SetupArticleWebView(bool loadEmptyPage = false)
        {
            if (GetWebView() != null) {
                return;
            }
   
            if (CrossConnectivity.Current.IsConnected) {
                RemoveNoInternetView();
                // Setup
                webView = new CustomArticleWebView();
                webView.HeightRequest = 1000;
                webView.WidthRequest = 1000;
                // Events
                webView.UserNavigating += Handle_UserNavigating;
                webView.Navigating += WebView_Navigating;
                webView.Navigated += WebView_Navigated;
                webView.NavigationFinished += WebView_NavigationFinished;
                webView.Source = new UrlWebViewSource { Url = loadEmptyPage ? "about:blank" : Context?.ArticleUrl };
                // Display
                PageGrid.Children.Add(webView);
            } else {
                RemovePageChildren();
                SetupNoInternetViewAsync();
            }
        }
        /// <summary>
        /// The offline view is recognised as a StackLayout that holds a Label; the spinner's
        /// StackLayout holds none.
        /// </summary>
        public Label GetNoInternetLabel()
        {
            foreach (var child in PageGrid.Children) {
                if (child is StackLayout) {
                    foreach (var c in (child as StackLayout).Children) {
                        if (c is Label) {
                            return c as Label;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns early if an offline view is already present, so repeated offline checks do not
        /// stack copies. Tapping the view calls SetupArticleWebView, which removes it again once a
        /// connection exists.
        /// </summary>
        public async Task SetupNoInternetViewAsync()
        {
            if (GetNoInternetLabel() != null) {
                return;
            }
            // Setup
            var stackLayout = new StackLayout {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                GestureRecognizers = {
                    new TapGestureRecognizer { 
                        Command = new Command(() => { 
                            SetupArticleWebView();
                        })
                    }
                }
            };
            var activityIndicator = new CachedImage() {
                HeightRequest = 130,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                DownsampleHeight = 130,
                Source = "no_connection.png",
                Aspect = Aspect.AspectFill
            };
            var label = new Label {
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.FromHex("636363"),
                FontSize = 18,
                Margin = 16,
                Text = "Ελέγξτε την σύνδεση σας. Αγγίξτε για επαναφόρτωση."
            };
            stackLayout.Children.Add(activityIndicator);
            stackLayout.Children.Add(label);
            // Display
			PageGrid.Children.Add(stackLayout);
        }
        /// <summary>
        /// Returns right after removing, so the foreach never carries on over the changed Children
        /// collection, which would throw.
        /// </summary>
        public void RemoveNoInternetView()
        {
            foreach (var child in PageGrid.Children) {
                if (child is StackLayout) {
                    foreach (var c in (child as StackLayout).Children) {
                        if (c is Label) {
                            PageGrid.Children.Remove(child);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at the first StackLayout. If that is the offline view, its first child is a
        /// CachedImage and the cast gives null.
        /// </summary>
        public Xamarin.Forms.ActivityIndicator GetLoader()
        {
            foreach (var child in PageGrid.Children) {
                if (child is StackLayout) {
                    return (child as StackLayout).Children[0] as Xamarin.Forms.ActivityIndicator;
                }
            }
            return null;
        }
        /// <summary>
        /// Keeps one spinner at a time. After three seconds RemoveLoader takes out whichever
        /// StackLayout holds an ActivityIndicator.
        /// </summary>
        public async Task SetupLoaderAsync()
        {
            if (GetLoader() != null) {
                return;
            }
            var stackLayout = new StackLayout {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            var activityIndicator = new Xamarin.Forms.ActivityIndicator { 
                VerticalOptions = LayoutOptions.Center, 
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 75,
                Scale = 1.5f,
                Color = Color.Gray,
                IsRunning = true,
            };
            stackLayout.Children.Add(activityIndicator);
            PageGrid.Children.Add(stackLayout);
            await Task.Delay(3000);
            RemoveLoader();
        }
        /// <summary>
        /// Like RemoveNoInternetView, it stops after the first removal so the loop does not
        /// continue over the modified collection.
        /// </summary>
        public void RemoveLoader()
        {
            foreach (var child in PageGrid.Children) {
                if (child is StackLayout) {
                    foreach (var c in (child as StackLayout).Children) {
                        if (c is Xamarin.Forms.ActivityIndicator) {
                            PageGrid.Children.Remove(child);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes children from the end until none are left.
        /// </summary>
        public void RemovePageChildren()
        {
            while (PageGrid.Children.Count >= 1) {
                PageGrid.Children.Remove(PageGrid.Children[PageGrid.Children.Count-1]);
            }
        }

        /// <summary>
        /// Called by the navigation handlers: the spinner goes and the web view is made visible
        /// once a page has loaded.
        /// </summary>
        public void ShowWebView()
        {
            var webView = GetWebView();
            if (webView == null) {
                return;
            }
            RemoveLoader();
            webView.IsVisible = true;
        }

		// UserNavigation handler: For every link inside the article content that is clicked
		async void Handle_UserNavigating(object sender, WebNavigatingEventArgs e)
        {
            // Non-site links, other than those on the host IsDisqusRequest accepts, go to the
            // system browser. The rest are converted to a feed URI, and only a converted URI whose
            // host passes ShouldOpenInNewArticlePage is pushed as a new article page. Any
            // exception from the conversion or the load falls back to a modal web view of the
            // original link.
            var articleUri = new Uri(e.Url);
            if (articleUri == null) {
                return;
            }

            // IsBusy is set here and cleared by the Navigated or NavigationFinished handlers.
            IsBusy = true;
            if (!IsLorrotraContent(articleUri) && !IsDisqusRequest(articleUri)) {
                OpenInSystemBrowser(articleUri);
            } else {
                try {
                    var uri = NetworkManager.Shared.ConvertToAtomFeedUri(articleUri);
                    if (ShouldOpenInNewArticlePage(uri)) {
                        await OpenInNewArticlePage(uri);
                    }
                } catch (Exception) {
                    OpenInNewWebViewPage(articleUri);
                }
            }
        }
        /// <summary>
        /// Both completion events show the web view and clear IsBusy, so whichever fires first ends
        /// the busy state.
        /// </summary>
        void WebView_NavigationFinished(object sender, WebNavigationResult e)
        {
			ShowWebView();
            IsBusy = false;
        }
        void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            IsBusy = true;
        }
        void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            ShowWebView();
            IsBusy = false;
        }
        /// <summary>
        /// Pushes the empty page before fetching, then sets its binding context before
        /// SetupArticleWebView so that Context supplies ArticleUrl. SetupArticleWebView needs the
        /// new page's PageGrid, which that page builds in its own OnAppearing.
        /// </summary>
        async Task OpenInNewArticlePage(Uri articleUri)
        {
            var page = new ArticlePage();
            try {
                await Navigation.PushAsync(page);

                // IsBusy is raised on this page, not on the page being pushed, for the length of
                // the fetch.
                IsBusy = true;
                var article = await ArticleManager.Shared.GetArticle<FeedEntry>(articleUri, new CommonFeedParser());
                IsBusy = false;

                page.BindingContext = article;
                page.SetupArticleWebView();
                page.SetupLoaderAsync();
            } catch (Exception) { 
                // The page pushed for the article is taken off again; the caller opens the link in
                // a web view instead.
                if (Navigation.NavigationStack.LastOrDefault() == page) {
                    await Navigation.PopAsync();
                }
                throw;
            }
        }
        void OpenInSystemBrowser(Uri articleUri)
        {
            try {
                // Any exception from opening the link is ignored, so nothing happens for that tap.
                Device.OpenUri(articleUri);
            } catch (Exception) {
            }
        }
        /// <summary>
        /// Wraps a WebViewPage in a navigation page shown modally; its close item pops that modal.
        /// </summary>
        void OpenInNewWebViewPage(Uri articleUri)
        {
            var navigationPage = new CustomNavigationPage(new WebViewPage(articleUri.AbsoluteUri, null));
            var closeModalButton = new ToolbarItem {
                Text = "CloseMainMenu",
                Icon = "close.png",
                Command = new Command((object obj) => { this.Navigation.PopModalAsync(); })
            };
			navigationPage.ToolbarItems.Add(closeModalButton);
            this.Navigation.PushModalAsync(navigationPage);
        }

        public bool IsAdPageViewLoaded { 
            get {
                return PageGrid.Children.Count > 0;
            }
        }
		/// <summary>
		/// Adds the ad only to an empty grid, so it never lands on top of an article, a spinner or
		/// another ad.
		/// </summary>
		public void SetAdPageView()
        {
            if (PageGrid.Children.Count == 0) {
                // Setup
                var AdView = new FullScreenAd();
                PageGrid.Children.Add(AdView);
            }
        }

        bool IsLorrotraContent(Uri articleUri)
        {
            // Compares the exact host, so any other subdomain counts as outside content.
            return articleUri.Host == "www.lorrotra.example" || articleUri.Host == "m.lorrotra.example" || articleUri.Host == "lorrotra.example";
        }
        bool IsDisqusRequest(Uri uri)
        {
            return uri.Host == "disqus.com";
        }
        bool ShouldOpenInNewArticlePage(Uri articleUri)
        {
            // Decides on the converted URI's host. This list differs from IsLorrotraContent's, so
            // some site links are converted but not opened.
            return articleUri.Host == "content.symevia.example" || articleUri.Host == "lorrotra.example" || articleUri.Host == "www.lorrotra.example";
        }
    }
}
