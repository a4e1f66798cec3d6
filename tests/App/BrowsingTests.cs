using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Lorrotra.Models;
using Lorrotra.Pages;
using Lorrotra.Utility;
using Lorrotra.Widgets;
using NewsServer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Lorrotra.Tests.App
{
	using ListView = Xamarin.Forms.ListView;

	/// <summary>Jobs 2–6: the home page's taps, the menu, the section lists, the stream and the newspapers.</summary>
	[Collection("Android")]
	public class BrowsingTests
	{
		public BrowsingTests()
		{
			TestSetup.InitForms();
		}

		[Fact]
		public void HomeOpensArticlesSectionsAdvertorialsAndTheBreakingNews()
		{
			using var site = TestSetup.StartApp();
			var nav = User.Tab(0);
			var home = (MainSectionPage)nav.CurrentPage;
			var list = home.FindByName<ListView>("ArticleListView");
			User.Wait(() => home.Context.ArticleList.Count > 0 && !list.IsRefreshing);
			var rows = home.Context.ArticleList;

			var article = rows.OfType<MainSectionArticleListItem>().First(r => r.Type == MainSectionFeedEntryType.ArticleWidgetSmallImage && !r.Entry.IsAdvertorial());
			User.Tap(list, article);
			User.Wait(() => nav.CurrentPage is ArticleCarouselPage c && c.CurrentItemId == article.Entry.Id);
			User.Back(nav);
			User.Wait(() => nav.CurrentPage == home);

			// A block's header, and the opinions' footer: that section.
			var header = rows.OfType<MainSectionArticleHeaderListItem>().First();
			var footer = rows.OfType<MainSectionOpinionsFooterListItem>().Single();
			foreach (var (row, section) in new (BaseListItem, Section)[] { (header, header.Section), (footer, footer.Section) }) {
				User.Tap(list, row);
				User.Wait(() => nav.CurrentPage is SectionContentPage p && p.Title == section.Title && p.GetType() == section.PageType);
				User.Back(nav);
				User.Wait(() => nav.CurrentPage == home);
			}

			var advertorial = rows.OfType<ArticleListItem>().First(r => r.Entry.IsAdvertorial());
			User.Tap(list, advertorial);
			User.Wait(() => Forms.Opened.LastOrDefault()?.AbsoluteUri == advertorial.Entry.ArticleUrl);
			Assert.Same(home, nav.CurrentPage);
			// The paired row: its strip is the advertorial (outside), the rest the article beside it (carousel).
			var pair = rows.OfType<MainSectionAdvertorialArticleListItem>().First();
			var strip = User.Descendants(((ViewCell)User.CellOf(list, pair)).View).OfType<View>().Single(v => v.GestureRecognizers.Any());
			User.Do(() => ((TapGestureRecognizer)strip.GestureRecognizers[0]).SendTapped(strip));
			User.Wait(() => Forms.Opened.LastOrDefault()?.AbsoluteUri == pair.FirstEntry.ArticleDesktopUrl);
			User.Tap(list, pair);
			User.Wait(() => nav.CurrentPage is ArticleCarouselPage c && c.CurrentItemId == pair.SecondEntry.Id);
			User.Back(nav);
			User.Wait(() => nav.CurrentPage == home);

			var banner = home.FindByName<BreakingNewsWidget>("BreakingNews");
			User.Wait(() => banner.IsVisible);
			var news = (FeedEntry)banner.BindingContext;
			var parts = banner.FindByName<StackLayout>("Container").Children.Cast<StackLayout>().ToList();
			User.Tap(parts[1].Children[0]);
			User.Wait(() => nav.CurrentPage is ArticlePage p && p.BindingContext == news);
			User.Back(nav);
			User.Wait(() => nav.CurrentPage == home);
			User.Do(() => ((Button)parts[0].Children[1]).SendClicked());
			User.Wait(() => !banner.IsVisible);
			// X hides it for an hour: a refresh 59 minutes later leaves it hidden, one 61 minutes later shows it.
			int pools = 0;
			site.Served += line => Interlocked.Add(ref pools, line.Contains("/pool.xml") ? 1 : 0);
			foreach (int minutes in new[] { 59, 61 }) {
				StorageManager.Shared.DismissedBreakingNews.Date = DateTime.UtcNow.AddMinutes(-minutes);
				int before = pools;
				User.Do(list.BeginRefresh);
				User.Wait(() => pools > before && !list.IsRefreshing);
				Assert.Equal(minutes > 60, banner.IsVisible);
			}
		}

		[Fact]
		public void MenuOpensSectionsSportsWeatherSearchAndSettings()
		{
			using var site = TestSetup.StartApp();
			var nav = (ArticleListPage)User.Tab(0);
			var modals = nav.Navigation.ModalStack;
			SectionListPage OpenMenu()
			{
				User.Tap(nav.ToolbarItems.Single(t => t.Text == "DisplayMainMenu"));
				User.Wait(() => modals.LastOrDefault() is MainMenuPage m && m.CurrentPage is SectionListPage);
				return (SectionListPage)((MainMenuPage)modals.Last()).CurrentPage;
			}
			var menu = OpenMenu();
			var list = menu.FindByName<ListView>("SectionListView");
			var rows = list.ItemsSource.Cast<ISectionListDisplayable>().ToList();
			Assert.IsType<SectionListSearchBarItem>(rows[0]);
			Assert.Equal(Section.GetSections().Select(s => s.Title).Concat(new[] { "ΑΘΛΗΤΙΚΑ", "ΚΑΙΡΟΣ" }), rows.Skip(1).Select(r => r.Title));

			// A section: the menu closes and the section is shown.
			var world = Section.GetSection(SectionType.World);
			User.Tap(list, world);
			User.Wait(() => modals.Count == 0 && nav.CurrentPage is GenericSectionPage p && p.Title == world.Title);

			// Sports: the sports app is not on the device, so its store page opens.
			menu = OpenMenu();
			list = menu.FindByName<ListView>("SectionListView");
			rows = list.ItemsSource.Cast<ISectionListDisplayable>().ToList();
			User.Tap(list, rows[^2]);
			User.Wait(() => Forms.Opened.LastOrDefault()?.OriginalString == "market://details?id=gr.obvatia");

			// Weather in the menu's own browser page; the search row; the settings icon.
			var menuNav = (MainMenuPage)modals.Last();
			User.Tap(list, rows[^1]);
			User.Wait(() => menuNav.CurrentPage is WebViewPage w && w.Title == "ΚΑΙΡΟΣ");
			User.Back(menuNav);
			User.Wait(() => menuNav.CurrentPage == menu);
			User.Tap(list, rows[0]);
			User.Wait(() => menuNav.CurrentPage is SearchPage);
			User.Back(menuNav);
			User.Wait(() => menuNav.CurrentPage == menu);
			User.Tap(menuNav.LeftToolbarItem);
			User.Wait(() => menuNav.CurrentPage is SettingsPage);
			User.Back(menuNav);
			User.Wait(() => menuNav.CurrentPage == menu);

			// Close: nothing chosen, the menu can open again.
			User.Tap(menu.ToolbarItems.Single(t => t.Text == "CloseMainMenu"));
			User.Wait(() => modals.Count == 0);
			OpenMenu();
		}

		/// <summary>Each section the menu lists (other than home and the front pages): its feed, grouped by date for the
		/// generic ones, with ads at their places, the next page when its last row appears, refresh and read-it-later.</summary>
		[Fact]
		public void SectionListsShowTheirFeedsPageOnScrollAndRefresh()
		{
			using var site = TestSetup.StartApp();
			var served = new ConcurrentQueue<string>();
			site.Served += served.Enqueue;
			var nav = (ArticleListPage)User.Tab(0);
			foreach (var section in Section.GetSections().Where(s => s.Type != SectionType.Main && s.Type != SectionType.Newspapers)) {
				User.Do(() => nav.ChooseSectionAction(section));
				User.Wait(() => nav.CurrentPage is SectionContentPage p && p.Title == section.Title);
				var page = (SectionContentPage)nav.CurrentPage;
				var list = page.FindByName<ListView>("ArticleListView");
				var model = (ViewModels.SectionViewModel)page.Context;
				User.Wait(() => model.ArticleList.Count > 0 && list.ItemsSource.Cast<object>().Any() && !list.IsRefreshing);
				var articles = model.ArticleList.Cast<CommonArticleListItem>().ToList();
				Assert.Equal(section.Type == SectionType.Flow ? 40 : 20, articles.Count);
				var rows = list.IsGroupingEnabled ? list.ItemsSource.Cast<IEnumerable>().SelectMany(g => g.Cast<BaseListItem>()).ToList() : list.ItemsSource.Cast<BaseListItem>().ToList();
				// A grouped list shows each day's rows together, the days in the order they first appear.
				Assert.Equal(list.IsGroupingEnabled ? articles.GroupBy(a => a.Entry.PublishedDate).SelectMany(g => g) : articles, rows.OfType<CommonArticleListItem>());
				Assert.Equal(new[] { 3, 7, 12, 17 }, rows.Select((r, i) => r is AdListItem ? i : -1).Where(i => i >= 0));
				if (page is GenericSectionPage) {
					// Grouped by the day each was published, newest first; every fourth a large row.
					var groups = list.ItemsSource.Cast<ListViewGrouping<string, BaseListItem>>().ToList();
					Assert.All(groups, g => Assert.All(g.OfType<CommonArticleListItem>(), a => Assert.Equal(g.Key, a.Entry.PublishedDate)));
					Assert.Equal(groups.Count, groups.Select(g => g.Key).Distinct().Count());
					Assert.Equal(articles.Select((a, i) => i % 4 == 0 ? CommonArticleListItem.ArticleType.LargeImage : CommonArticleListItem.ArticleType.SmallImage), articles.Select(a => a.Type));
				} else
					Assert.All(articles, a => Assert.Equal(CommonArticleListItem.ArticleType.LargeImage, a.Type));

				// The last row appears: the next page is asked for and added.
				User.ScrollTo(list, rows.Last());
				User.Wait(() => model.ArticleList.Count > articles.Count && !model.IsLoadingPages);
				Assert.Contains(served, l => l.Contains("&page=2 200"));
				Assert.Equal(articles, model.ArticleList.Take(articles.Count));
				served.Clear();
				if (section.Type != SectionType.Politics)
					continue;

				// Pull to refresh: the first page again, and scrolling then gives the second.
				User.Do(list.BeginRefresh);
				User.Wait(() => !served.IsEmpty && !list.IsRefreshing && model.ArticleList.Count == articles.Count);
				User.ScrollTo(list, list.ItemsSource.Cast<IEnumerable>().Last().Cast<object>().Last());
				User.Wait(() => served.Any(l => l.Contains("&page=")) && !model.IsLoadingPages);
				Assert.Contains(served, l => l.Contains("&page=2 200"));
				Assert.Equal(25, model.ArticleList.Count);
				// A row's read-it-later button saves the article, a second tap removes it.
				var first = (CommonArticleListItem)model.ArticleList[0];
				var button = (Button)User.Descendants(((ViewCell)User.CellOf(list, first)).View).OfType<ReadItLaterButtonView>().Single().Content;
				User.Do(button.SendClicked);
				User.Wait(() => StorageManager.Shared.MyArticlesContains(first.Entry));
				User.Do(button.SendClicked);
				User.Wait(() => !StorageManager.Shared.MyArticlesContains(first.Entry));
			}
		}

		/// <summary>The stream tab: the news flow 40 a page as "HH:mm title", each article once, the next page on
		/// scroll, refresh, and a tap opening the carousel.</summary>
		[Fact]
		public void StreamListsTheNewsFlowOnceEachAndPages()
		{
			using var site = TestSetup.StartApp();
			User.SelectTab(2);
			var nav = User.Tab(2);
			User.Wait(() => User.Tabs.CurrentPage == nav);
			var page = (StreamPage)nav.CurrentPage;
			var list = page.FindByName<ListView>("ArticleListView");
			User.Wait(() => page.ViewModel.ArticleList.Count > 0 && !list.IsRefreshing);
			var rows = list.ItemsSource.Cast<CommonArticleListItem>().ToList();
			// The flow's first page has 40 entries, some of them repeats (updated articles): each is shown once.
			Assert.Equal(rows.Select(r => r.Entry.Id).Distinct(), rows.Select(r => r.Entry.Id));
			Assert.InRange(rows.Count, 30, 39);
			var first = site.Articles.Single(a => a.Id.ToString() == rows[0].Entry.Id);
			var texts = User.Descendants(((ViewCell)User.CellOf(list, rows[0])).View).OfType<Label>().Where(l => l.IsVisible).Select(l => l.Text);
			// The app shows the time in Greece (UTC + 2 hours).
			Assert.Equal(new[] { first.Published.AddHours(2).ToString("HH:mm"), first.Title }, texts);

			User.ScrollTo(list, rows.Last());
			User.Wait(() => page.ViewModel.ArticleList.Count == rows.Count + 40);
			User.Do(list.BeginRefresh);
			User.Wait(() => !list.IsRefreshing && page.ViewModel.ArticleList.Count == rows.Count);

			User.Tap(list, page.ViewModel.ArticleList[1]);
			User.Wait(() => nav.CurrentPage is ArticleCarouselPage c && c.CurrentItemId == rows[1].Entry.Id);
		}

		/// <summary>The front pages tab: all categories' front pages joined (ads among them), a category alone, a front
		/// page opened full size among the others, and a refresh with the site down (the no-internet panel) and up.</summary>
		[Fact]
		public void NewspapersListFrontPagesByCategoryAndOpenThemFullSize()
		{
			var before = DateTime.Now.DayOfWeek;
			using var site = TestSetup.StartApp();
			var nav = User.Tab(3);
			var page = (NewspaperSectionPage)nav.CurrentPage;
			var model = page.ViewModel;
			// Shown, the page loads on appearing and again on the spinner's first choice, each load in flight at once:
			// all of them done before a category is picked, so that none ends after its load.
			int loads = 0;
			model.PropertyChanged += (s, e) => loads += e.PropertyName == nameof(model.Refreshing) ? (model.Refreshing ? 1 : -1) : 0;
			User.SelectTab(3);
			User.Wait(() => Platform.GetRenderer(page)?.View.FindViewById<Android.Widget.Spinner>(Lorrotra.Droid.Resource.Id.spinner)?.SelectedItemPosition == 0
				&& loads == 0 && model.NewspaperArticles != null);
			// Sundays have their own list (no political or financial papers); the first entry joins all the others.
			var categories = model.NewspaperCategories;
			// The phone's day as the list was made: at its start or, past midnight, at its end.
			Assert.Contains(categories.Length, new[] { before, DateTime.Now.DayOfWeek }.Select(d => d == DayOfWeek.Sunday ? 8 : 10));
			bool sunday = categories.Length == 8;
			Assert.Same(categories[0], model.CurrentNewspaperCategory);
			// Sunday's 17 front pages get four ads, a weekday's 24 five.
			var rows = model.NewspaperArticles;
			Assert.Equal(new[] { 3, 7, 12, 17, 22 }.Take(sunday ? 4 : 5), rows.Select((r, i) => r is AdListItem ? i : -1).Where(i => i >= 0));
			var papers = rows.OfType<CommonArticleListItem>().ToList();
			Assert.Equal(categories.Skip(1).Select(c => c.Title), papers.Select(p => p.Entry.Summary).Distinct());
			// Each a thumbnail in the list (the mobile size of its small image) and a full page to open.
			Assert.All(papers, p => Assert.Matches("^https://frontpages.media.example/BINARY/w980/9[0-9]+-[0-9]{8}.jpg$", p.Entry.NewspaperUrlHD));
			Assert.All(papers, p => Assert.Equal(p.Entry.NewspaperUrlHD.Replace("/w980/", "/w460mobile/"), p.Entry.NewspaperUrlSD));

			// A category picked: only its own papers.
			var sports = categories.Single(c => c.Title == "Αθλητικές");
			User.Do(() => page.OnNewspapersCategoryChanged(sports));
			User.Wait(() => model.CurrentNewspaperCategory == sports && !model.Refreshing);
			Assert.Equal(new[] { "Γκολ", "Η Κερκίδα", "Σπορ Σήμερα" }, model.NewspaperArticles.Take(3).Select(r => ((ArticleListItem)r).Entry.Title));
			Assert.IsType<AdListItem>(model.NewspaperArticles.Last());

			User.Do(() => page.OnNewspapersCategoryChanged(categories[0]));
			User.Wait(() => model.CurrentNewspaperCategory == categories[0] && !model.Refreshing);
			papers = model.NewspaperArticles.OfType<CommonArticleListItem>().ToList();
			// A front page opened: the pages to swipe through with an ad every four, the one opened marked read.
			User.Do(() => page.OnNewspaperArticleClick(papers[5]));
			User.Wait(() => nav.CurrentPage is NewspaperArticlePage);
			var viewer = (NewspaperArticlePage)nav.CurrentPage;
			User.Wait(() => viewer.CurrentItemId == papers[5].Entry.Id);
			var items = viewer.ItemsSource.Cast<BaseListItem>().ToList();
			Assert.Equal(items.Select((r, i) => i > 0 && i % 4 == 0), items.Select(r => r is AdListItem));
			Assert.Equal(papers, items.OfType<CommonArticleListItem>());
			Assert.True(StorageManager.Shared.ReadArticlesContains(papers[5].Entry.Id));
			User.Do(() => viewer.CurrentPage = viewer.Children[items.IndexOf(papers[6])]);
			User.Wait(() => viewer.CurrentItemId == papers[6].Entry.Id);
			Assert.Equal(papers[6].Entry.NewspaperUrlHD, ((UriImageSource)User.Descendants(viewer.CurrentPage).OfType<PhotoView>().Single().Source).Uri.AbsoluteUri);

			// Refresh with the site down: the no-internet panel.
			User.Back(nav);
			User.Wait(() => nav.CurrentPage == page);
			site.Stop();
			User.Do(page.OnRefreshNewspaperArticles);
			User.Wait(() => model.NewspaperArticles == null && !model.Refreshing);
			// The failed requests leave the app no longer busy.
			Assert.False(User.Tabs.IsBusy);
			var panel = Platform.GetRenderer(page).View.FindViewById(Lorrotra.Droid.Resource.Id.noInternetContainer);
			Assert.Equal(Android.Views.ViewStates.Visible, panel.Visibility);
			using var back = NewsSite.Start();
			back.Trust();
			User.Do(page.OnRefreshNewspaperArticles);
			User.Wait(() => model.NewspaperArticles != null && !model.Refreshing);
			Assert.Equal(Android.Views.ViewStates.Invisible, panel.Visibility);
		}

		/// <summary>The feeds as the app reads them: each entry as the site has it, with the article's address for the
		/// app; advertorials are the entries whose link is not one of the site's own .html pages (front pages never).</summary>
		[Fact]
		public void FeedEntriesAreTheSitesArticlesAndAdvertorialsThoseOffItsPages()
		{
			using var site = TestSetup.StartApp();
			List<FeedEntry> Feed(string url)
			{
				Task<List<FeedEntry>> load = null;
				User.Do(() => load = ArticleManager.Shared.GetFeed(url));
				User.Wait(() => load?.IsCompleted == true);
				return load.Result;
			}
			var pool = Feed("https://dailyfeed.example/pool.xml?profile=mstat");
			Assert.Equal(site.Articles.Count(a => a.Slot != null), pool.Count);
			foreach (var entry in pool) {
				var article = site.Articles.Single(a => a.Id.ToString() == entry.Id);
				Assert.Equal((article.Title, article.SuperTitle ?? "", article.MobileTitle ?? article.Title, article.Author ?? "", article.AuthorImage ?? ""),
					(entry.Title, entry.SuperTitle, entry.MobileOrNormalTitle, entry.Author, entry.AuthorImageUrl));
				Assert.Equal(article.Link + "?lorrotraapp=true", entry.ArticleUrl);
				Assert.Equal(article.Published.AddHours(2).ToString("HH:mm"), entry.PublishedTime);
				Assert.Equal(article.Type == "advertorial", entry.IsAdvertorial());
				// The picture in the sizes the app shows: 460 wide in lists, 980 wide on its page.
				Assert.Equal((article.Image.Replace("/w980/600/", "/w460/460/"), article.Image.Replace("/w980/600/", "/w460/460/"), article.Image.Replace("/w980/600/", "/w980/980/")),
					(entry.ImageUrlSD, entry.ImageUrlSdMobile, entry.ImageUrlHD));
			}
			// One advertorial is on the site's own host, but not an .html page.
			Assert.Contains(pool, e => e.IsAdvertorial() && new Uri(e.ArticleDesktopUrl).Host == "www.lorrotra.example");
			Assert.DoesNotContain(Feed("https://frontpages.example/public/xml/atom?widgetId=2"), e => e.IsAdvertorial());
			Assert.Empty(new CommonFeedParser().Parse("<feed"));
			Assert.Empty(new CommonFeedParser().Parse(""));
		}
	}
}
