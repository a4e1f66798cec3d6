/*
 * Shows a web page in an in-app WebView with a bottom bar of back, forward, share and
 * open-in-browser buttons, and decides where tapped links go. Handle_UserNavigating first unwraps
 * Google redirect links to their q parameter, then routes the URI by host. It keeps some links in
 * this browser on Android, sends links outside IsLorrotraContent to the system browser, and
 * converts the rest with NetworkManager. Converted feed URIs open in an ArticlePage, and if any
 * step throws, the URI opens in a modal WebViewPage instead. The navigation handlers toggle
 * IsBusy, run OnEndNavigatingScript after a load finishes and keep the back and forward buttons in
 * step with the browser history.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;

using Plugin.GoogleAnalytics;
using Plugin.Share;
using Plugin.Share.Abstractions;

namespace Lorrotra
{
	public partial class WebViewPage : ContentPage
	{
		/// <summary>
		/// Gets or sets the on end navigating script.
		/// </summary>
		/// <value>The on end navigating script.</value>
	    public string OnEndNavigatingScript { get; set; }

        /// <summary>
        /// Changing this field alone hides nothing; only the HasBottomToolbar setter changes the
        /// visibility of both bar elements.
        /// </summary>
        bool hasBottomToolbar = true;

        public bool HasBottomToolbar
        {
            get
            {
                return hasBottomToolbar;
            }
            set
            {
                BottomBarBorder.IsVisible = value;
                BottomBar.IsVisible = value;
                hasBottomToolbar = value;
            }
        }

        /// <summary>
        /// source is assigned to Browser.Source as a URL string; OpenInNewWebViewPage passes null
        /// for title.
        /// </summary>
        public WebViewPage(string source, string title)
		{
			InitializeComponent();
			this.SetupBottomBar();

			Browser.Source = source;
			Title = title;
		}

		async void Handle_UserNavigating (object sender, WebNavigatingEventArgs e)
		{
            string surlToParse;
            if (e.Url.StartsWith("https://www.google.com/url?q=http://lorrotra.example/", StringComparison.OrdinalIgnoreCase))
            {
                var queryItems = Utility.HttpHelper.ParseQueryItems(e.Url);
                surlToParse = queryItems["q"];
            }
            else if (e.Url.StartsWith("https://www.google.com/url?q=https://lorrotra.example/", StringComparison.OrdinalIgnoreCase))
            {
                var queryItems = Utility.HttpHelper.ParseQueryItems(e.Url);
                surlToParse = queryItems["q"];
            }
            else
            {
                surlToParse = e.Url;
            }
            // The Uri constructor needs an absolute URI string here, because the host checks below
            // read articleUri.Host.
            var articleUri = new Uri(surlToParse);

            if (articleUri == null)
            {
                return;
            }

            // IsBusy is set before routing and is cleared by the navigation-finished handlers.
            IsBusy = true;

            if (IsDeltioKairouContent(articleUri))
            {
                return;
            }

            // These prefix checks are case-sensitive, unlike the Google checks above; matching
            // pages are loaded in this same browser and skip the host routing below.
            if(Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
            {
                if (articleUri.OriginalString.StartsWith("http://m.lorrotra.example/radiofono247/"))
                {
                    Browser.Source = articleUri;
                    return;
                }
                if (articleUri.OriginalString.StartsWith("https://m.lorrotra.example/radiofono247/"))
                {
                    Browser.Source = articleUri;
                    return;
                }
                if (articleUri.OriginalString.StartsWith("http://m.lorrotra.example/newsletter/"))
                {
                    Browser.Source = articleUri;
                    return;
                }
                if (articleUri.OriginalString.StartsWith("https://m.lorrotra.example/newsletter/"))
                {
                    Browser.Source = articleUri;
                    return;
                }
            }

            // Any host outside the three in IsLorrotraContent leaves the app.
            if (!IsLorrotraContent(articleUri))
            {
                OpenInSystemBrowser(articleUri);
                return;
            }

            try
            {
                // When ShouldOpenInNewArticlePage is false, this handler does nothing more with
                // the URI. An exception from the conversion or from OpenInNewArticlePage is caught
                // below, and the unconverted URI is opened in a modal web view.
                var atomFeedUri = NetworkManager.Shared.ConvertToAtomFeedUri(articleUri);
                if (ShouldOpenInNewArticlePage(atomFeedUri))
                {
                    await OpenInNewArticlePage(atomFeedUri);
                }
            }
            catch(Exception)
            {
                OpenInNewWebViewPage(articleUri);
            }              
		}

		void Handle_NavigationFinished (object sender, WebNavigationResult e)
		{
			// The script runs after every finished load, before the busy flag is cleared and the
			// buttons are refreshed.
			if (OnEndNavigatingScript != null)
			{
				Browser.Eval(OnEndNavigatingScript);
			}
            IsBusy = false;
			EvaluateBrowserButtonStates();
		}

		void WebOnNavigating (object sender, WebNavigatingEventArgs e)
		{
			// The exact Disqus login-success URL closes the top modal page without awaiting the
			// pop.
			if (e.Url == "https://disqus.com/next/login-success/#!auth%3Asuccess")
			{
				Navigation.PopModalAsync(true);
			}
			IsBusy = true;
			EvaluateBrowserButtonStates();
		}

		void WebOnEndNavigating (object sender, WebNavigatedEventArgs e)
		{
			if (OnEndNavigatingScript != null)
			{
				Browser.Eval(OnEndNavigatingScript);
			}
			IsBusy = false;
			EvaluateBrowserButtonStates();
		}

		/// <summary>
		/// Exceptions from GetArticle or PushAsync reach Handle_UserNavigating, whose catch falls
		/// back to a web view; IsBusy is left true when GetArticle throws.
		/// </summary>
		async Task OpenInNewArticlePage(Uri articleUri)
        {
            try
            {
                IsBusy = true;

                var entry = await ArticleManager.Shared.GetArticle<FeedEntry>(articleUri, new CommonFeedParser());

                IsBusy = false;

                var articlePage = new ArticlePage();

                // The element setup is done before the page is pushed, with the fetched entry as
                // its binding context.
                articlePage.InitializeElementsIfNeeded();
                articlePage.BindingContext = entry;
                articlePage.SetupArticleWebView(false);
                articlePage.SetupLoaderAsync();

                await Navigation.PushAsync(articlePage);
            }
            catch(Exception)
            {
                throw;
            }
		}

		void OpenInSystemBrowser(Uri articleUri)
		{
            Device.OpenUri(articleUri);
		}

		void OpenInNewWebViewPage(Uri articleUri)
		{

            // The NavigationPage gives the modal page a toolbar, and its close item pops the modal
            // through this page's Navigation.
            var navPage = new NavigationPage(new WebViewPage(articleUri.AbsoluteUri, null));

            var closeTool = new ToolbarItem
            {
                Text = "CloseMainMenu",
                Icon = "close.png",
                Command = new Command(obj =>
                {
                    Navigation.PopModalAsync();
                })
            };

            navPage.ToolbarItems.Add(closeTool);

            Navigation.PushModalAsync(navPage);
		}

		void SetupBottomBar()
		{
			BottomBarBorder.Color = Color.FromRgb(211, 211, 211);
			BottomBarBorder.Margin = new Xamarin.Forms.Thickness(0);
		}

		void EvaluateBrowserButtonStates()
		{
			// This runs on every navigation start and finish, so the buttons follow the browser
			// history.
			BackButton.IsEnabled = Browser.CanGoBack;
			ForwardButton.IsEnabled = Browser.CanGoForward;
		}

		void Handle_BackButtonClicked (object sender, EventArgs e)
		{
			if (Browser.CanGoBack)
			{
				Browser.GoBack();
			}
		}

		void Handle_ForwardButtonClicked (object sender, EventArgs e)
		{
			if (Browser.CanGoForward)
			{
				Browser.GoForward();
			}
		}

		void Handle_ShareClicked (object sender, EventArgs e)
		{
			CrossShare.Current.Share(new ShareMessage()
			{
				Url = (Browser.Source as UrlWebViewSource)?.Url ?? ""
			});
		}

		void Handle_OpenInSystemBrowserClicked (object sender, EventArgs e)
		{
			if(Browser.Source is UrlWebViewSource)
			{
                Device.OpenUri(new Uri((Browser.Source as UrlWebViewSource).Url));
			}
		}

        bool IsLorrotraContent(Uri articleUri)
        {
            return articleUri.Host == "www.lorrotra.example" || articleUri.Host == "m.lorrotra.example" || articleUri.Host == "lorrotra.example";
        }

        bool IsDeltioKairouContent(Uri articleUri)
        {
            return articleUri.Host == "weather-report.example" || articleUri.Host == "m.weather-report.example" || articleUri.Host == "www.weather-report.example";
        }

        bool ShouldOpenInNewArticlePage(Uri articleUri)
        {
            // The test is on the URI returned by ConvertToAtomFeedUri, so a result on the www host
            // also opens an ArticlePage.
            return articleUri.Host == "content.feeds.example" || articleUri.Host == "www.lorrotra.example";
        }
	}
}
