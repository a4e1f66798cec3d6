using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Lorrotra.Models;
using Plugin.Connectivity;
using Plugin.Share;
using Xamarin.Forms;
using Xunit;

namespace Lorrotra.Tests.App
{
	using ListView = Xamarin.Forms.ListView;

	/// <summary>Jobs 7 and 8: reading articles in the carousel and on their own page, and the saved articles.</summary>
	[Collection("Android")]
	public class ReadingTests
	{
		public ReadingTests()
		{
			TestSetup.InitForms();
		}

		/// <summary>The politics section open, and its article i tapped: the carousel that shows it.</summary>
		static (ArticleCarouselPage Carousel, List<CommonArticleListItem> Articles) OpenCarousel(int i)
		{
			var nav = (ArticleListPage)User.Tab(0);
			User.Do(() => nav.ChooseSectionAction(Section.GetSection(SectionType.Politics)));
			User.Wait(() => nav.CurrentPage is GenericSectionPage);
			var section = (GenericSectionPage)nav.CurrentPage;
			var list = section.FindByName<ListView>("ArticleListView");
			User.Wait(() => section.Context.ArticleList.Count > 0 && !list.IsRefreshing);
			var articles = section.Context.ArticleList.Cast<CommonArticleListItem>().ToList();
			User.Tap(list, articles[i]);
			User.Wait(() => nav.CurrentPage is ArticleCarouselPage c && c.CurrentItemId == articles[i].Entry.Id);
			return ((ArticleCarouselPage)nav.CurrentPage, articles);
		}

		static ArticlePage Page(ArticleCarouselPage carousel, CommonArticleListItem article) => (ArticlePage)carousel.Children.Single(p => p.BindingContext == article);

		static List<int> Built(ArticleCarouselPage carousel) => carousel.Children.Cast<ArticlePage>().Select((p, i) => p.IsInitialized && p.IsArticleWebViewLoaded ? i : -1).Where(i => i >= 0).ToList();

		[Fact]
		public void CarouselSwipesThroughTheSectionsArticlesWithAdsAndMarksThemRead()
		{
			using var site = TestSetup.StartApp();
			var (carousel, articles) = OpenCarousel(9);
			var items = carousel.ItemsSource.Cast<BaseListItem>().ToList();
			// The section's articles with an ad after every four of them.
			Assert.Equal(articles, items.OfType<CommonArticleListItem>());
			Assert.Equal(items.Select((r, i) => i % 5 == 4), items.Select(r => r is AdListItem));
			int at = items.IndexOf(articles[9]);
			Assert.Equal(Enumerable.Range(at - 3, 6), Built(carousel));
			Assert.True(StorageManager.Shared.ReadArticlesContains(articles[9].Entry.Id));
			// The page shown loads the article's address for the app.
			var page = Page(carousel, articles[9]);
			User.Wait(() => (page.GetWebView()?.Source as UrlWebViewSource)?.Url == articles[9].Entry.ArticleUrl);
			Assert.EndsWith(".html?lorrotraapp=true", articles[9].Entry.ArticleUrl);

			// A swipe to the next article: read, and the pages kept built follow.
			User.Do(() => carousel.CurrentPage = Page(carousel, articles[10]));
			User.Wait(() => carousel.CurrentItemId == articles[10].Entry.Id);
			Assert.True(StorageManager.Shared.ReadArticlesContains(articles[10].Entry.Id));
			Assert.Equal(Enumerable.Range(items.IndexOf(articles[10]) - 3, 6), Built(carousel));

			// The next ad page made (two pages on) fails to load: the ads after the page shown go at once, those
			// before it once the reader is back before them (a page later), and no article goes with them.
			Android.Gms.Ads.AdService.FailNextRequest();
			User.Run(() => carousel.CurrentPage = Page(carousel, articles[14]));
			User.Wait(() => !carousel.ItemsSource.Cast<BaseListItem>().SkipWhile(r => r != articles[14]).OfType<AdListItem>().Any());
			User.Run(() => carousel.CurrentPage = Page(carousel, articles[15]));
			User.Run(() => carousel.CurrentPage = Page(carousel, articles[2]));
			User.Wait(() => carousel.CurrentItemId == articles[2].Entry.Id);
			Assert.Equal(articles, carousel.ItemsSource.Cast<BaseListItem>());
		}

		/// <summary>The article page's toolbar: share (title and desktop address), read it later (on and off), the text size popup.</summary>
		[Fact]
		public void ArticlePageSharesSavesAndResizesItsText()
		{
			using var site = TestSetup.StartApp();
			var (carousel, articles) = OpenCarousel(2);
			var page = Page(carousel, articles[2]);
			var entry = articles[2].Entry;
			ToolbarItem Item(string text) => page.ToolbarItems.Single(t => t.Text == text);

			User.Tap(Item("Share"));
			User.Wait(() => CrossShare.Current.LastMessage?.Url == entry.ArticleDesktopUrl);
			Assert.Equal(entry.Title, CrossShare.Current.LastMessage.Title);

			int sent = Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.Sent.Count;
			User.Tap(Item("Read it Later"));
			User.Wait(() => StorageManager.Shared.MyArticlesContains(entry));
			Assert.Equal("bookmark_added.png", ((FileImageSource)Item("Read it Later").IconImageSource).File);
			// One tap, one save.
			Assert.Single(Plugin.GoogleAnalytics.GoogleAnalytics.Current.Tracker.Sent.Skip(sent), p => p.Data.Contains("el=SaveArticleWithId"));
			User.Tap(Item("Read it Later"));
			User.Wait(() => !StorageManager.Shared.MyArticlesContains(entry));

			// The popup: its larger A asks the page's script, in the article's native web view, for one point more; a tap beside it closes it.
			var web = ((Xamarin.Forms.Platform.Android.WebViewRenderer)Xamarin.Forms.Platform.Android.Platform.GetRenderer(page.GetWebView())).Control;
			int before = web.Scripts.Count;
			User.Tap(Item("Font Size"));
			User.Wait(() => page.fontPopup.IsVisible);
			var buttons = User.Descendants(page.fontPopup.Body).OfType<Button>().ToList();
			User.Do(buttons[1].SendClicked);
			User.Wait(() => web.Scripts.Count > before);
			Assert.All(web.Scripts.Skip(before), line => Assert.Equal("changeFontSize(17)", line));
			User.Tap(((AbsoluteLayout)page.fontPopup.Content).Children[0]);
			User.Wait(() => !page.fontPopup.IsVisible);
		}

		/// <summary>Offline, a page not yet loaded shows the no-connection view; a tap once online loads the article.</summary>
		[Fact]
		public void OfflineArticleShowsTheNoConnectionViewAndRetries()
		{
			using var site = TestSetup.StartApp();
			var (carousel, articles) = OpenCarousel(0);
			// A page made while the carousel loaded holds a blank placeholder: shown offline, the no-connection view;
			// shown again online, the article in its place.
			var early = Page(carousel, articles[1]);
			try {
				CrossConnectivity.Current.IsConnected = false;
				User.Do(() => carousel.CurrentPage = early);
				User.Wait(() => early.GetNoInternetLabel() != null);
			} finally {
				CrossConnectivity.Current.IsConnected = true;
			}
			User.Run(() => carousel.CurrentPage = Page(carousel, articles[0]));
			User.Run(() => carousel.CurrentPage = early);
			User.Wait(() => (early.GetWebView()?.Source as UrlWebViewSource)?.Url == articles[1].Entry.ArticleUrl);
			Assert.Null(early.GetNoInternetLabel());

			var page = Page(carousel, articles[18]);
			try {
				CrossConnectivity.Current.IsConnected = false;
				User.Do(() => carousel.CurrentPage = page);
				User.Wait(() => page.IsInitialized && page.GetNoInternetLabel() != null);
				Assert.Null(page.GetWebView());
			} finally {
				CrossConnectivity.Current.IsConnected = true;
			}
			User.Tap((View)page.GetNoInternetLabel().Parent);
			User.Wait(() => (page.GetWebView()?.Source as UrlWebViewSource)?.Url == articles[18].Entry.ArticleUrl);
			// The article replaces the no-connection view (which would keep the text size from reaching it).
			Assert.Null(page.GetNoInternetLabel());
		}

		/// <summary>Links in an article: one to another of the site's articles opens it as a new article page (from
		/// its article feed), one to another site opens outside, one of the site's that names no article opens in
		/// the app's browser page.</summary>
		[Fact]
		public void ArticleLinksAreRoutedByWhereTheyPoint()
		{
			using var site = TestSetup.StartApp();
			var (carousel, articles) = OpenCarousel(1);
			var nav = (NavigationPage)carousel.Parent;
			var web = Page(carousel, articles[1]).GetWebView();
			void Follow(string url) => User.Do(() => web.UserNavigatingCommand.Execute(url));

			var other = site.Articles.First(a => a.Section == "kosmos");
			Follow(other.Link);
			User.Wait(() => nav.CurrentPage is ArticlePage p && (p.BindingContext as FeedEntry)?.Id == other.Id.ToString());
			var opened = (ArticlePage)nav.CurrentPage;
			Assert.Equal(other.Title, ((FeedEntry)opened.BindingContext).Title);
			Assert.Equal(other.Link + "?lorrotraapp=true", ((UrlWebViewSource)opened.GetWebView().Source).Url);
			User.Back(nav);
			User.Wait(() => nav.CurrentPage == carousel);

			Follow("https://www.news-agency.example/");
			User.Wait(() => Forms.Opened.LastOrDefault()?.OriginalString == "https://www.news-agency.example/");

			Follow("https://www.lorrotra.example/newsletter/");
			User.Wait(() => nav.Navigation.ModalStack.LastOrDefault() is NavigationPage m && m.CurrentPage is WebViewPage);
			Assert.Equal("https://www.lorrotra.example/newsletter/", ((UrlWebViewSource)((NavigationPage)nav.Navigation.ModalStack.Last()).CurrentPage.FindByName<WebView>("Browser").Source).Url);

			// An article's address that the site does not have: the same, and no empty article page is left behind.
			Follow("https://www.lorrotra.example/politiki/arthro-10.html");
			User.Wait(() => nav.Navigation.ModalStack.Count == 2);
			Assert.Same(carousel, nav.CurrentPage);
		}

		/// <summary>Articles saved while reading are in the saved-articles tab after a force stop and a new start,
		/// newest first; one opens, one is removed.</summary>
		[Fact]
		public void SavedArticlesOutliveAForceStopAndOpenAndGo()
		{
			List<CommonArticleListItem> articles;
			using (var site = TestSetup.StartApp()) {
				StorageManager.Shared.ResetMyArticles();
				ArticleCarouselPage carousel;
				(carousel, articles) = OpenCarousel(4);
				foreach (var article in articles.Skip(4).Take(2)) {
					User.Do(() => carousel.CurrentPage = Page(carousel, article));
					User.Wait(() => carousel.CurrentItemId == article.Entry.Id);
					User.Tap(Page(carousel, article).ToolbarItems.Single(t => t.Text == "Read it Later"));
					User.Wait(() => StorageManager.Shared.MyArticlesContains(article.Entry));
				}
			}
			// A force stop ends the app's process, and with it what StorageManager kept in memory.
			Host.Stop();
			typeof(StorageManager).GetField("shared", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			using var again = TestSetup.StartApp();
			User.SelectTab(1);
			var nav = User.Tab(1);
			var page = (MyArticlesPage)nav.CurrentPage;
			var list = page.FindByName<ListView>("ArticleListView");
			User.Wait(() => list.ItemsSource?.Cast<FeedEntry>().Count() == 2);
			var saved = list.ItemsSource.Cast<FeedEntry>().ToList();
			Assert.Equal(new[] { articles[5].Entry.Title, articles[4].Entry.Title }, saved.Select(e => e.Title));

			User.Tap(list, saved[1]);
			User.Wait(() => nav.CurrentPage is ArticlePage p && p.BindingContext == saved[1] && (p.GetWebView()?.Source as UrlWebViewSource)?.Url == saved[1].ArticleUrl);
			User.Back(nav);
			User.Wait(() => nav.CurrentPage == page);

			User.Do(((IMenuItemController)((ViewCell)User.CellOf(list, saved[0])).ContextActions.Single(a => a.Text == "Διαγραφή")).Activate);
			User.Wait(() => list.ItemsSource.Cast<FeedEntry>().Count() == 1);
			Assert.False(StorageManager.Shared.MyArticlesContains(articles[5].Entry));
			Assert.True(StorageManager.Shared.MyArticlesContains(articles[4].Entry));
		}
	}
}
