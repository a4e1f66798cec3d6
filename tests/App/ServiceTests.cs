using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Android.App;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using IxdaRiaSdk;
using Lorrotra.Pages;
using Lorrotra.Widgets;
using NewsServer;
using Plugin.Connectivity;
using Plugin.GoogleAnalytics;
using Plugin.Share;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Lorrotra.Tests.App
{
	using Application = Xamarin.Forms.Application;
	using AWebView = Android.Webkit.WebView;
	using IxdaRia = global::LormeTix.IxdaRia;
	using ListView = Xamarin.Forms.ListView;

	/// <summary>What the service tests do as the user: open the menu, tap, type, follow links; and what they watch (the log).</summary>
	static partial class User
	{
		public static Page Modal => Tabs.Navigation.ModalStack.LastOrDefault();

		/// <summary>Runs the main loop until found() gives something, and returns it.</summary>
		public static T Wait<T>(Func<T> found) where T : class
		{
			T value = null;
			Assert.True(TestSetup.RunLoop(() => (value = found()) != null), "not reached: " + typeof(T).Name);
			return value;
		}

		/// <summary>A gesture on the main loop, run to its end.</summary>
		public static void Run(Action gesture)
		{
			bool done = false;
			MainLoop.Post(() => { gesture(); done = true; });
			Assert.True(TestSetup.RunLoop(() => done));
		}

		/// <summary>The home tab's menu button: the menu (MainMenuPage) with its section list.</summary>
		public static MainMenuPage OpenMenu()
		{
			var home = (ArticleListPage)Tabs.Children[0];
			Run(() => home.ToolbarItems.Single(t => t.Text == "DisplayMainMenu").Command.Execute(null));
			return Wait(() => Modal is MainMenuPage menu && menu.CurrentPage is SectionListPage ? menu : null);
		}

		public static SearchPage OpenSearch(MainMenuPage menu)
		{
			Run(() => ((SectionListPage)menu.CurrentPage).FindByName<ListView>("SectionListView").NotifyRowTapped(0));
			return Wait(() => menu.CurrentPage as SearchPage);
		}

		public static void Search(SearchPage page, string text)
		{
			var entry = page.FindByName<CustomEntry>("SearchTextEntry");
			Run(() => {
				entry.Text = text;
				entry.SendCompleted();
			});
		}

		public static CustomArticleWebView Browser(Page page) => page.FindByName<CustomArticleWebView>("Browser");

		public static string Url(WebView view) => (view.Source as UrlWebViewSource)?.Url;

		/// <summary>The Android web view behind a page's browser. Where the platform has made no renderer for
		/// the browser (so far it makes them for pages only), it is made and attached as the platform would.</summary>
		public static AWebView Native(Page page)
		{
			var renderer = Platform.GetRenderer(Browser(page));
			if (renderer == null) {
				renderer = Platform.CreateRendererWithContext(Browser(page), Android.App.Application.Context);
				Platform.SetRenderer(Browser(page), renderer);
				((ViewGroup)Platform.GetRenderer(page)).AddView(renderer.View);
			}
			return ((WebViewRenderer)renderer).Control;
		}

		/// <summary>A tap on a link in the page the browser shows.</summary>
		public static void Follow(Page page, string link) => Run(() => Native(page).FollowLink(link));

		/// <summary>The page at an address, as the web view would get it from the site.</summary>
		public static string Fetch(string url)
		{
			using var http = new HttpClient();
			return http.GetStringAsync(url).Result;
		}

		public static void Click(Page page, string button) => Run(() => ((IButtonController)page.FindByName<Button>(button)).SendClicked());
	}

	/// <summary>The console while a test runs (the stand-ins log there: opened addresses, ad requests).</summary>
	sealed class ConsoleLog : IDisposable
	{
		readonly TextWriter before = Console.Out;
		readonly StringWriter text = new StringWriter();

		public ConsoleLog() => Console.SetOut(TextWriter.Synchronized(text));

		public bool Has(string line) => text.ToString().Split(Environment.NewLine).Contains(line);

		public void Dispose() => Console.SetOut(before);
	}

	/// <summary>Job 9: the search page and where its result links go.</summary>
	[Collection("Android")]
	public class SearchTests
	{
		public SearchTests()
		{
			TestSetup.InitForms();
		}

		static string ArticleId(string link) => Regex.Match(link, @"arthro-(\d+)\.html").Groups[1].Value;

		[Fact]
		public void SearchShowsTheSitesResultsAndAResultOpensItsArticle()
		{
			using var site = TestSetup.StartApp();
			var menu = User.OpenMenu();
			var search = User.OpenSearch(menu);
			string query = site.Articles.First(a => a.Type == "news").Title;
			User.Search(search, query);
			string url = User.Url(User.Browser(search));
			Assert.Equal("https://www.newsportal.example/search/?lorrotraapp=true&q=" + Uri.EscapeDataString(query), url);

			// The site's results, each behind a Google redirect; the first one tapped.
			string link = WebUtility.HtmlDecode(Regex.Match(User.Fetch(url), "<li><a href=\"([^\"]+)\"").Groups[1].Value);
			Assert.StartsWith("https://www.google.com/url?q=https://www.newsportal.example/", link);
			User.Follow(search, link);
			var article = User.Wait(() => menu.CurrentPage as ArticlePage);
			var entry = User.Wait(() => article.BindingContext as FeedEntry);
			Assert.Equal(ArticleId(link), entry.Id);
			Assert.Equal(site.Articles.Single(a => a.Id.ToString() == entry.Id).Title, entry.Title);
		}

		[Fact]
		public void ResultLinksAreUnwrappedAndRoutedByWhereTheyPoint()
		{
			using var site = TestSetup.StartApp();
			var menu = User.OpenMenu();
			var search = User.OpenSearch(menu);
			User.Search(search, "Κυβέρνηση");
			var ids = site.Articles.Where(a => a.Type == "news").Select(a => a.Id.ToString()).Take(5).ToList();
			void Opens(string link, string id)
			{
				User.Follow(search, link);
				User.Wait(() => menu.CurrentPage is ArticlePage p && p.BindingContext is FeedEntry e && e.Id == id ? p : null);
				User.Run(() => menu.Navigation.PopAsync(false));
				// Back on the results, shown again.
				User.Wait(() => menu.CurrentPage == search && Platform.GetRenderer(search)?.View.IsAttachedToWindow == true ? search : null);
			}

			// Google-wrapped links to the portal (any scheme, with or without www) and the mobile search page's own links.
			Opens("https://www.google.com/url?q=http://newsportal.example/kosmos/arthro-" + ids[0] + ".html&sa=U", ids[0]);
			Opens("https://www.google.com/url?q=https://newsportal.example/kosmos/arthro-" + ids[1] + ".html&sa=U", ids[1]);
			Opens("https://www.google.com/url?q=http://www.newsportal.example/kosmos/arthro-" + ids[2] + ".html", ids[2]);
			Opens("https://m.newsportal.example/search/?lorrotraapp=true&q=" + Uri.EscapeDataString("https://www.newsportal.example/kosmos/arthro-" + ids[3] + ".html"), ids[3]);
			Opens("https://www.newsportal.example/kosmos/arthro-" + ids[4] + ".html", ids[4]);

			using var log = new ConsoleLog();
			// A mobile search link without a target is ignored; another site's link opens outside.
			User.Follow(search, "http://m.newsportal.example/search/?lorrotraapp=true&page=2");
			User.Follow(search, "https://www.news-agency.example/world/");
			Assert.Same(search, menu.CurrentPage);
			Assert.True(log.Has("open: https://www.news-agency.example/world/"));

			// A portal page that is no article, and an article the site does not have, open in a web view page.
			foreach (var link in new[] { "https://www.newsportal.example/newsletter/", "https://www.newsportal.example/kosmos/arthro-1.html" }) {
				User.Follow(search, link);
				var web = User.Wait(() => (User.Modal as NavigationPage)?.CurrentPage as WebViewPage);
				Assert.Equal(link, User.Url(User.Browser(web)));
				User.Run(() => menu.Navigation.PopModalAsync(false));
			}
		}

		[Fact]
		public void OfflineTheSearchShowsTheNoInternetViewAndRetrySearches()
		{
			using var site = TestSetup.StartApp();
			var search = User.OpenSearch(User.OpenMenu());
			var noInternet = search.FindByName<NoInternetView>("NoInternetView");
			CrossConnectivity.Current.IsConnected = false;
			try {
				User.Search(search, "εκλογές");
				Assert.True(noInternet.IsVisible);
				Assert.False(User.Browser(search).IsVisible);
				Assert.Null(User.Url(User.Browser(search)));
			} finally {
				CrossConnectivity.Current.IsConnected = true;
			}
			var retry = noInternet.FindByName<Frame>("RetryFrame");
			User.Run(() => ((TapGestureRecognizer)retry.GestureRecognizers[0]).SendTapped(retry));
			Assert.False(noInternet.IsVisible);
			Assert.EndsWith("&q=" + Uri.EscapeDataString("εκλογές"), User.Url(User.Browser(search)));
		}
	}

	/// <summary>Job 10: the settings page, from the menu's settings button.</summary>
	[Collection("Android")]
	public class SettingsTests
	{
		public SettingsTests()
		{
			TestSetup.InitForms();
		}

		static TableView Open(MainMenuPage menu)
		{
			User.Run(() => menu.LeftToolbarItem.Command.Execute(null));
			return (TableView)User.Wait(() => menu.CurrentPage as SettingsPage).Content;
		}

		/// <summary>A tap on a row, as the table's renderer reports it.</summary>
		static void Tap(TableView table, int section, int row) => User.Run(() => ((ITableViewController)table).Model.RowSelected(section, row));

		static IEnumerable<string> Subscribed() => IxdaRia.ChannelManager.GetSubscribedChannels().Select(c => c.Name);

		static List<SwitchCell> Switches(TableView table) => table.Root[0].Cast<SwitchCell>().ToList();

		static string WebId(TableView table) => ((TextCell)table.Root[4][0]).Text;

		/// <summary>A finger on a switch: usable only while the cell is enabled, it turns the cell's On over.</summary>
		static void Flip(SwitchCell cell)
		{
			Assert.True(cell.IsEnabled);
			User.Run(() => cell.On = !cell.On);
		}

		[Fact]
		public void TheSwitchesChangeTheChannelsAndTheChoiceOutlastsARestart()
		{
			// A new device: no settings yet, nothing kept by the push SDK (its file is beside the settings file).
			string settings = Environment.GetEnvironmentVariable("LORROTRA_SETTINGS_FILE");
			Environment.SetEnvironmentVariable("LORROTRA_SETTINGS_FILE", Path.Combine(Path.GetTempPath(), "lorrotra-device-" + Guid.NewGuid().ToString("N") + ".json"));
			try {
				string webId;
				using (var site = TestSetup.StartApp()) {
					Assert.True(TestSetup.RunLoop(() => Subscribed().Count() == 2));
					var table = Open(User.OpenMenu());
					var switches = Switches(table);
					Assert.Equal(new[] { "Breaking News", "Γενικές Ενημερώσεις" }, switches.Select(s => s.Text));
					Assert.All(switches, s => Assert.True(s.On));
					webId = WebId(table);
					Assert.Equal(IxdaRia.DeviceKey, webId);

					// Breaking News off: unsubscribed, and the push platform told; on, and off again.
					var device = PushBackend.DeviceOf(webId);
					Flip(switches[0]);
					Assert.Equal(new[] { SettingsViewModel.InformativePush }, Subscribed());
					Assert.Equal(new[] { SettingsViewModel.InformativePush }, device.Channels);
					Flip(switches[0]);
					Assert.Equal(new[] { SettingsViewModel.InformativePush, SettingsViewModel.BreakingNewsPush }, device.Channels);
					Flip(switches[0]);
				}
				// The next start reads what the SDK keeps from its file: Breaking News still off, the same web id.
				using (var site = TestSetup.StartApp()) {
					var table = Open(User.OpenMenu());
					Assert.Equal(new[] { false, true }, Switches(table).Select(s => s.On));
					Assert.Equal(webId, WebId(table));
				}
			} finally {
				Environment.SetEnvironmentVariable("LORROTRA_SETTINGS_FILE", settings);
			}
		}

		[Fact]
		public void NewsletterPrivacyAndAboutOpenInWebViewPagesAndEmailOpensTheMailApp()
		{
			using var site = TestSetup.StartApp();
			var menu = User.OpenMenu();
			var table = Open(menu);
			var sent = GoogleAnalytics.Current.Tracker.Sent;
			bool Viewed(string screen) => sent.Any(p => p.Data.EndsWith("&t=screenview&cd=" + Uri.EscapeDataString(screen)));
			Assert.True(Viewed("ΡΥΘΜΙΣΕΙΣ"));
			var pages = new[] {
				(1, 0, "https://www.newsportal.example/newsletter/?inapp=true", "NEWSLETTER", "NEWSLETTER"),
				(3, 0, "https://www.newsportal.example/privacy-policy-android.html?inapp=true", "ΠΟΛΙΤΙΚΗ ΑΠΟΡΡΗΤΟΥ", "ΟΡΟΙ ΧΡΗΣΗΣ"),
				(3, 1, "https://www.newsportal.example/about-the-app.html?inapp=true", "ΣΧΕΤΙΚΑ ΜΕ ΤΟ NEWS24/7 APP", "ΣΧΕΤΙΚΑ"),
			};
			foreach (var (section, row, url, title, screen) in pages) {
				Tap(table, section, row);
				var page = User.Wait(() => menu.CurrentPage as WebViewPage);
				Assert.Equal((url, title, false), (User.Url(User.Browser(page)), page.Title, page.HasBottomToolbar));
				Assert.True(Viewed(screen));
				User.Run(() => menu.Navigation.PopAsync(false));
			}
			using var log = new ConsoleLog();
			Tap(table, 2, 0);
			Assert.True(log.Has("open: mailto:contact@mail.example"));
		}
	}

	/// <summary>Job 11: the web view page, here the one a second search from the results page opens.</summary>
	[Collection("Android")]
	public class WebViewPageTests
	{
		public WebViewPageTests()
		{
			TestSetup.InitForms();
		}

		[Fact]
		public void TheWebViewPageGoesBackAndForwardSharesOpensOutsideAndRoutesLinks()
		{
			using var site = TestSetup.StartApp();
			var search = User.OpenSearch(User.OpenMenu());
			User.Search(search, "Κυβέρνηση");
			// The results page's own search form, sent with other words: not an article, so a web view page shows it.
			string again = "https://www.newsportal.example/search/?lorrotraapp=true&q=" + Uri.EscapeDataString("Οικονομία");
			User.Follow(search, again);
			var nav = User.Wait(() => User.Modal is NavigationPage n && n.CurrentPage is WebViewPage ? n : null);
			var page = (WebViewPage)nav.CurrentPage;
			Assert.Equal(again, User.Url(User.Browser(page)));
			Assert.True(page.HasBottomToolbar);

			// The newsletter link loads in the page; back and forward move through what it showed.
			const string newsletter = "https://m.lorrotra.example/newsletter/";
			var back = page.FindByName<Button>("BackButton");
			var forward = page.FindByName<Button>("ForwardButton");
			User.Follow(page, newsletter);
			Assert.True(TestSetup.RunLoop(() => back.IsEnabled && !forward.IsEnabled));
			User.Click(page, "BackButton");
			Assert.True(TestSetup.RunLoop(() => !back.IsEnabled && forward.IsEnabled));
			Assert.Equal(again, User.Native(page).Url);
			User.Click(page, "ForwardButton");
			Assert.True(TestSetup.RunLoop(() => back.IsEnabled && !forward.IsEnabled));
			Assert.Equal(newsletter, User.Native(page).Url);

			using var log = new ConsoleLog();
			User.Click(page, "ShareButton");
			Assert.Equal(newsletter, CrossShare.Current.LastMessage.Url);
			User.Click(page, "BrowserButton");
			Assert.True(log.Has("open: " + newsletter));

			// A result (a Google redirect to the portal) opens outside; a Google redirect to the site's article opens it here.
			string result = WebUtility.HtmlDecode(Regex.Match(User.Fetch(again), "<li><a href=\"([^\"]+)\"").Groups[1].Value);
			User.Follow(page, result);
			Assert.True(log.Has("open: " + result));
			var article = site.Articles.First(a => a.Type == "news");
			User.Follow(page, "https://www.google.com/url?q=https://lorrotra.example" + new Uri(article.Link).AbsolutePath + "&sa=U");
			var opened = User.Wait(() => nav.CurrentPage is ArticlePage p ? p.BindingContext as FeedEntry : null);
			Assert.Equal(article.Id.ToString(), opened.Id);
		}
	}

	/// <summary>Job 13: pushes from the push service through the push SDK, 005's receiver and 002's
	/// CustomPushBroadcastReceiver to PushManager. (StartTests has a plain push in the background.)</summary>
	[Collection("Android")]
	public class PushTests : IDisposable
	{
		readonly List<AlertArguments> alerts = new List<AlertArguments>();

		public PushTests()
		{
			TestSetup.InitForms();
			MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Add(alert));
		}

		public void Dispose() => MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);

		static NewsSite Start()
		{
			var site = TestSetup.StartApp();
			Assert.True(TestSetup.RunLoop(() => IxdaRia.PushNotificationManager.Android.IsPushNotificationsEnabled));
			return site;
		}

		static void Push(string json) => User.Run(() => Android.App.Application.Context.SendBroadcast(PushService.Receive(json)));

		static string LinkPush(string title, string link) => $$"""{"gcm":{"header":"{{title}}","text":"Read it"},"custom_data":"{\"link\":\"{{link}}\"}"}""";

		const string RichPush = """{"gcm":{"header":"Live","text":"Watch"},"rennedor":{"rich_push_url":"https://www.lorrotra.example/live.html"}}""";

		AlertArguments Alert() => User.Wait(() => alerts.LastOrDefault());

		static T Shown<T>() where T : Page => User.Wait(() => (User.Modal as NavigationPage)?.CurrentPage as T);

		[Fact]
		public void InTheForegroundAPushAsksAndShowOpensItsArticle()
		{
			using var site = Start();
			var article = site.Articles.First(a => a.Type == "news");
			// A link that is no address: shown, it opens nothing.
			Push(LinkPush("Storm", "arthro-1.html"));
			User.Run(() => Alert().SetResult(true));
			alerts.Clear();
			Push(LinkPush("Storm", article.Link));
			var alert = Alert();
			Assert.Equal(("Storm", "Read it", "Εμφάνιση", "Ακύρωση"), (alert.Title, alert.Message, alert.Accept, alert.Cancel));
			User.Run(() => alert.SetResult(true));
			var entry = User.Wait(() => Shown<ArticlePage>().BindingContext as FeedEntry);
			Assert.Equal((article.Id.ToString(), article.Title), (entry.Id, entry.Title));
		}

		[Fact]
		public void InTheForegroundPushesAreAlertsByKind()
		{
			using var site = Start();
			// No custom data: a plain alert. Deep link: its own alert. Cancelled: nothing opens.
			Push("""{"gcm":{"header":"Storm","text":"Schools closed"}}""");
			Assert.Equal(("Storm", "Schools closed", null, "ΟΚ"), (Alert().Title, Alert().Message, Alert().Accept, Alert().Cancel));
			Push("""{"gcm":{"header":"Politics","text":"Vote today"},"rennedor":{"deep_link":"lorrotra://article/7"}}""");
			Assert.Equal(("Deep Link Push", "Politics"), (Alert().Title, Alert().Message));
			Push(LinkPush("Later", site.Articles[0].Link));
			User.Run(() => Alert().SetResult(false));
			Assert.Empty(User.Tabs.Navigation.ModalStack);

			// A rich push: shown, it opens its page in a web view page without the bottom bar.
			Push(RichPush);
			Assert.Equal(("Live", "Watch", "Εμφάνιση"), (Alert().Title, Alert().Message, Alert().Accept));
			User.Run(() => Alert().SetResult(true));
			var page = Shown<WebViewPage>();
			Assert.Equal(("Live", "https://www.lorrotra.example/live.html", false), (page.Title, User.Url(User.Browser(page)), page.HasBottomToolbar));
		}

		[Fact]
		public void InTheBackgroundATappedNotificationIsThePendingPushTheTabsOpenOnAppearing()
		{
			using var site = Start();
			var article = site.Articles.First(a => a.Type == "news");
			foreach (var json in new[] { RichPush, LinkPush("Night", article.Link) }) {
				Host.Pause();
				Push(json);
				var notification = NotificationManagerCompat.Active.Values.Last();
				Assert.Equal(json.Contains("Live") ? "Live" : "Night", notification.Title);
				User.Run(() => notification.ContentIntent.Send());
				Assert.True(TestSetup.RunLoop(() => PushManager.Shared.IsInForeground && !PushManager.Shared.HasPendingPush()));
				Assert.Empty(alerts);
			}
			// The rich push's page, and above it the article.
			Assert.True(TestSetup.RunLoop(() => User.Tabs.Navigation.ModalStack.Count == 2));
			var modals = User.Tabs.Navigation.ModalStack.Cast<NavigationPage>().ToList();
			Assert.Equal("https://www.lorrotra.example/live.html", User.Url(User.Browser(modals[0].CurrentPage)));
			var entry = User.Wait(() => modals[1].CurrentPage.BindingContext as FeedEntry);
			Assert.Equal(article.Id.ToString(), entry.Id);
		}
	}

	/// <summary>Job 14: page views and events to the analytics service, ad requests to the ad service.</summary>
	[Collection("Android")]
	public class AnalyticsAndAdsTests
	{
		public AnalyticsAndAdsTests()
		{
			TestSetup.InitForms();
		}

		static IEnumerable<string> Hits(int from) => GoogleAnalytics.Current.Tracker.Sent.Skip(from).Select(p => p.Data.Substring(p.Data.IndexOf("&t=") + 1));

		[Fact]
		public void TabsAreViewsAndAPullToRefreshIsAnEvent()
		{
			using var site = TestSetup.StartApp();
			var list = ((ContentPage)((NavigationPage)User.Tabs.Children[0]).CurrentPage).FindByName<ListView>("ArticleListView");
			Assert.True(TestSetup.RunLoop(() => !list.IsRefreshing));
			int before = GoogleAnalytics.Current.Tracker.Sent.Count;
			string Event(string section) => "t=event&ec=Section&ea=PullToRefresh&el=" + Uri.EscapeDataString(section) + "&ev=0";
			// The news flow tab, then a pull on the home page.
			User.Run(() => User.Tabs.CurrentPage = User.Tabs.Children[2]);
			MainLoop.Post(list.BeginRefresh);
			Assert.True(TestSetup.RunLoop(() => Hits(before).Contains(Event("ΚΕΝΤΡΙΚΗ"))));
			Assert.Equal("t=screenview&cd=" + Uri.EscapeDataString("ΡΟΗ"), Hits(before).First());
		}
	}
}
