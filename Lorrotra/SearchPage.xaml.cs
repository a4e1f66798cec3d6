/*
 * Shows search results for a typed term in an embedded web view and decides where tapped result
 * links open. The constructor pre-fills the entry and runs a first search. The completion handler,
 * the search image tap and the retry view then all call SearchText, which shows either the browser
 * or the offline view depending on connectivity. Handle_UserNavigating unwraps redirect links and
 * sends foreign hosts to the system browser. It tries to show portal content as a native article
 * page and falls back to a modal web view page when that fails.
 */
using System;
using System.Threading.Tasks;
using Lorrotra.Utility;
using LormeTix;
using Xamarin.Forms;
using Plugin.Connectivity;

namespace Lorrotra
{
	public partial class SearchPage : SectionPageRenderer
	{
		/// <summary>
		/// Kept from the constructor and used only on iOS in OnAppearing to clear the left toolbar
		/// item; when null, nothing is cleared.
		/// </summary>
		IToolbarCustomizable NavigationToolbar = null;

        public SearchPage(string searchText = null, IToolbarCustomizable navigationToolbar = null)
        {
			InitializeComponent();
					  
			if (!string.IsNullOrEmpty(searchText))
			{
				SearchTextEntry.Text = searchText;
			}

			// Runs even for null or empty text so the connectivity check still picks the visible
			// view; with no text the browser source is left unchanged.
			SearchText(searchText);

			// tapping Image executes the search
			var tapRecognizer = new TapGestureRecognizer();
			tapRecognizer.Tapped += Handle_SearchImageClicked;
			SearchTextImage.GestureRecognizers.Add(tapRecognizer);

            //Set the "retry" Button Clicked event:
            NoInternetView.RetryTapped += Handle_SearchImageClicked;

            this.NavigationToolbar = navigationToolbar;
        }




        protected override void OnAppearing()
        {
            base.OnAppearing();

			// Focuses the entry only when it is empty, so a page opened without a term is ready
			// for typing.
			if (string.IsNullOrEmpty(SearchTextEntry.Text))
			{
				SearchTextEntry.Focus();
			}

			// not show on the left nav bar an arrow icon
			Device.OnPlatform(iOS: () => {
				if (NavigationToolbar != null)
				{
					NavigationToolbar.SetLeftToolbarItem(null);
				}
            });
        }


		// Search a term (text) and show the result to the browser - includes all the necessary checks
        void SearchText(string text)
        {
			if (CrossConnectivity.Current.IsConnected)
			{
				// hide no internet connection 
                NoInternetView.IsVisible = false;
                Browser.IsVisible = true;

                // The term is trimmed before escaping, e.g. " war news " becomes "war%20news" in
                // the q parameter.
                if (!string.IsNullOrEmpty(text))
				{
					var runtimePlatform = Device.RuntimePlatform;

					if (runtimePlatform == Device.Android)
					{
						Browser.Source = "https://www.newsportal.example/search/?lorrotraapp=true&q=" + Uri.EscapeDataString(text.Trim());
					}
					else
					{
						Browser.Source = "https://www.newsportal.example/search/?lorrotraapp=true&q=" + Uri.EscapeDataString(text.Trim());
					}
				}
			}
			else
			{
				// hide Browser and show no internet connection 
				NoInternetView.IsVisible = true;
				Browser.IsVisible = false;
			}

            // remove focus from text entry
            SearchTextEntry.Unfocus();
        }


		void Handle_TextEntryCompleted (object sender, EventArgs e)
		{
			var entry = sender as Entry;

			SearchText(entry.Text);
		}


		void Handle_SearchImageClicked (object sender, EventArgs e)
		{
            SearchText(SearchTextEntry.Text);
        }


		async void Handle_UserNavigating(object sender, WebNavigatingEventArgs e)
		{
			string theUrl;
			Uri articleUri = null;

            if (e.Url.StartsWith("https://www.google.com/url?q=http://newsportal.example/", StringComparison.OrdinalIgnoreCase))
			{
				theUrl = HttpHelper.ParseQueryItems(e.Url)["q"];
			}
			else if (e.Url.StartsWith("https://www.google.com/url?q=https://newsportal.example/", StringComparison.OrdinalIgnoreCase))
			{
				theUrl = HttpHelper.ParseQueryItems(e.Url)["q"];
			}
			else if (e.Url.StartsWith("https://www.google.com/url?q=http://www.newsportal.example/", StringComparison.OrdinalIgnoreCase))
			{
				theUrl = HttpHelper.ParseQueryItems(e.Url)["q"];
			}
			else if (e.Url.StartsWith("https://www.google.com/url?q=https://www.newsportal.example/", StringComparison.OrdinalIgnoreCase))
			{
				theUrl = HttpHelper.ParseQueryItems(e.Url)["q"];
			}
			else if (e.Url.StartsWith("http://m.newsportal.example/search/?lorrotraapp=true", StringComparison.OrdinalIgnoreCase))
			{
				// The portal's own search page URL has the search term in q, not a URL, so the Uri
				// constructor below usually rejects it and the handler returns.
				var queryDict = HttpHelper.ParseQueryItems(e.Url);
				theUrl = queryDict.ContainsKey("q") ? queryDict["q"] : null;
			}
            else if (e.Url.StartsWith("https://m.newsportal.example/search/?lorrotraapp=true", StringComparison.OrdinalIgnoreCase))
            {
                var queryDict = HttpHelper.ParseQueryItems(e.Url);
                theUrl = queryDict.ContainsKey("q") ? queryDict["q"] : null;
            }
			else
			{
				theUrl = e.Url;
			}

			try
			{
				// A null string or a relative value throws here, and the catch turns both into a
				// null result so nothing is opened.
				articleUri = new Uri(theUrl);
            }
			catch (Exception)
			{
				articleUri = null;
			}

			if (articleUri == null)
			{
				return;
			}

			IsBusy = true;

			// Uri.Host is lowercase, so the exact host comparison is case-insensitive in effect; a
			// host such as sub.newsportal.example is treated as foreign.
			if (!IsLorrotraContent(articleUri))
			{
				OpenInSystemBrowser(articleUri);
			}
			else
			{
				try
				{
					// A failed conversion or a failed article load lands in the catch and opens
					// the modal web view instead; if the host check below fails, nothing is
					// opened.
					var atomFeedUri = NetworkManager.Shared.ConvertToAtomFeedUri(articleUri);

					if (ShouldOpenInNewArticlePage(atomFeedUri))
					{
						await OpenInNewArticlePage(atomFeedUri);
					}
				}
				catch (Exception)
				{
					OpenInNewWebViewPage(articleUri);
				}
			}
		}

		void WebView_Navigating(object sender, WebNavigatingEventArgs e)
		{
			IsBusy = true;
		}

		void WebView_Navigated(object sender, WebNavigatedEventArgs e)
		{
			IsBusy = false;
		}

		/// <summary>
		/// Loads the article before building the page, so a fetch error reaches the caller's catch
		/// without any navigation.
		/// </summary>
		async Task OpenInNewArticlePage(Uri articleUri)
		{
			try
			{
				IsBusy = true;

				var article = await ArticleManager.Shared.GetArticle<FeedEntry>(articleUri, new CommonFeedParser());

				IsBusy = false;

				var articlePage = new ArticlePage();

				// The elements are initialized before the binding context and web view setup,
				// which are applied to them.
				articlePage.InitializeElementsIfNeeded();
				articlePage.BindingContext = article;

				articlePage.SetupArticleWebView(loadEmptyPage: false);
				articlePage.SetupLoaderAsync();

				await this.Navigation.PushAsync(articlePage);
			}
			catch (Exception)
			{
				// Rethrows so Handle_UserNavigating can fall back to a web view page.
				throw;
			}
		}

		void OpenInSystemBrowser(Uri articleUri)
		{
			Device.OpenUri(articleUri);
		}

        void OpenInNewWebViewPage(Uri articleUri)
        {
			// override close button event
			var webViewPage = new WebViewPage(articleUri.AbsoluteUri, null);
			var navigationPage = new NavigationPage(webViewPage);

			// This item dismisses the modal pushed below.
			var closeToolbarItem = new ToolbarItem {
				Text = "CloseMainMenu",
				Icon = "close.png",
				Command = new Command(obj => {
					this.Navigation.PopModalAsync();
				}),
			};

			navigationPage.ToolbarItems.Add(closeToolbarItem);

			this.Navigation.PushModalAsync(navigationPage);
        }

		bool IsLorrotraContent(Uri articleUri)
		{
			if (articleUri.Host == "www.newsportal.example" || articleUri.Host == "m.newsportal.example" || articleUri.Host == "newsportal.example")
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Checks the host of the converted feed URI. Its host set differs from IsLorrotraContent,
		/// e.g. m.newsportal.example is not listed here.
		/// </summary>
		bool ShouldOpenInNewArticlePage(Uri articleUri)
		{
			if (articleUri.Host == "content.mediagroup.example" || articleUri.Host == "www.lorrotra.example" || articleUri.Host == "newsportal.example" || articleUri.Host == "www.newsportal.example")
			{
				return true;
			}

			return false;
		}
	}
}
