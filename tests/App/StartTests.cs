/*
 * Drives the app from a cold launch and checks the first screen it shows and the push setup it
 * ends with. Each test calls StartApp, which starts a news site, relaunches the launcher activity
 * and runs the main loop until MainActivity is in front. Anything the app does asynchronously is
 * awaited with RunLoop rather than checked at once. HomePage reads the home tab's root page from
 * Application.Current.MainPage, so it only works after StartApp has installed the new application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using IxdaRiaSdk;
using Lorrotra.Models;
using Lorrotra.Widgets;
using NewsServer;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Lorrotra.Tests.App
{
	using Application = Xamarin.Forms.Application;
	using IxdaRia = global::LormeTix.IxdaRia;
	using ListView = Xamarin.Forms.ListView;

	/// <summary>Jobs 1 and 2: the start from the launcher activity, and the home page it shows.</summary>
	[Collection("Android")]
	public class StartTests
	{
		public StartTests()
		{
			// xUnit builds one instance per test, but the flag in TestSetup makes Forms initialise
			// only once per run.
			TestSetup.InitForms();
		}

		/// <summary>
		/// The casts assume the start-up page tree: a TabBarPage whose first child is a
		/// NavigationPage with a MainSectionPage on top. An InvalidCastException here means that
		/// tree changed.
		/// </summary>
		static MainSectionPage HomePage() => (MainSectionPage)((NavigationPage)((TabBarPage)Application.Current.MainPage).Children[0]).CurrentPage;

		[Fact]
		public void LauncherShowsTheTabsAndEnablesPushWithBothChannels()
		{
			// A device on which push was never enabled.
			IxdaRia.Initialize("app-key", "app-secret");
			// Push is disabled and the channels cleared first, so the count of 2 awaited below
			// means the app subscribed them during start-up, not that an earlier test left them.
			IxdaRia.PushNotificationManager.Android.DisablePushNotifications();
			IxdaRia.ChannelManager.RemoveAllSubscribedChannels();
			var appeared = new List<string>();
			// The handler is hooked through ApplicationLoading so that it attaches PageAppearing
			// to the new Application before any page appears. Hooking it after StartApp would miss
			// the first pages.
			Action<Application> loading = app => app.PageAppearing += (s, page) => appeared.Add(page.GetType().Name);
			FormsAppCompatActivity.ApplicationLoading += loading;
			try {
				using var site = TestSetup.StartApp();
				Assert.True(TestSetup.RunLoop(() => IxdaRia.ChannelManager.GetSubscribedChannels().Count == 2));
			} finally {
				// The event is static, so it is unhooked in finally; otherwise it would hook every
				// later test's application and keep this list alive.
				FormsAppCompatActivity.ApplicationLoading -= loading;
			}
			var tabs = (TabBarPage)Application.Current.MainPage;
			Assert.Equal(new[] { "ΑΡΧΙΚΗ", "ΤΑ ΑΡΘΡΑ ΜΟΥ", "ΡΟΗ", "ΠΡΩΤΟΣΕΛΙΔΑ", "ΡΑΔΙΟΦΩΝΟ" }, tabs.Children.Select(p => p.Title));
			// 002's renderers, made as the pages are shown: the bottom bar, the home tab's toolbar, the section page's interstitial.
			var home = (NavigationPage)tabs.CurrentPage;
			Assert.Equal(new[] { "MainPageRenderer", "CustomNavigationPageRenderer", "SectionContentPageRenderer" },
				new Page[] { tabs, home, home.CurrentPage }.Select(p => Platform.GetRenderer(p).GetType().Name));
			// The expected order is the order in which PageAppearing fired, not the order of the
			// page tree.
			Assert.Equal(new[] { "MainSectionPage", "ArticleListPage", "TabBarPage" }, appeared);
			Assert.True(IxdaRia.IsInitialized && IxdaRia.PushNotificationManager.Android.IsPushNotificationsEnabled);
			Assert.Equal(new[] { "informative_push", "breaking_news" }, IxdaRia.ChannelManager.GetSubscribedChannels().Select(c => c.Name));
			// These are Android notification channels, looked up by id, and are separate from the
			// SDK's subscribed channels checked above.
			Assert.All(new[] { "Alerts", "Radio" }, id => Assert.NotNull(new NotificationManager().GetNotificationChannel(id)));
		}

		/// <summary>The home button sends the app to sleep; a push then is a notification, whose tap brings the app back.</summary>
		[Fact]
		public void InTheBackgroundAPushIsANotificationWhoseTapBringsTheAppBack()
		{
			using var site = TestSetup.StartApp();
			Assert.True(TestSetup.RunLoop(() => IxdaRia.PushNotificationManager.Android.IsPushNotificationsEnabled));
			// Pause stands for the home button, so the push sent next must take the background
			// path.
			Host.Pause();
			Assert.True(TestSetup.RunLoop(() => !PushManager.Shared.IsInForeground));
			Android.App.Application.Context.SendBroadcast(PushService.Receive("{\"gcm\":{\"header\":\"Storm\",\"text\":\"Schools closed\"}}"));
			// In the background the push becomes a posted notification rather than an in-app
			// message, so the test polls the active notifications for its title.
			Assert.True(TestSetup.RunLoop(() => NotificationManagerCompat.Active.Values.Any(n => n.Title == "Storm")));
			var notification = NotificationManagerCompat.Active.Values.Last(n => n.Title == "Storm");
			Assert.Equal("Alerts", notification.ChannelId);
			// Its tap sends the open broadcast: the receiver brings MainActivity back, which handles the pending push.
			notification.ContentIntent.Send();
			Assert.True(TestSetup.RunLoop(() => PushManager.Shared.IsInForeground));
			Assert.IsType<Lorrotra.Droid.MainActivity>(CrossCurrentActivity.Current.Activity);
			// MainActivity consumes the pending push when it comes back, so none is left.
			Assert.False(PushManager.Shared.HasPendingPush());
		}

		[Fact]
		public void HomePageIsThePoolFeedLaidOutByItsSlotTerms()
		{
			using var site = TestSetup.StartApp();
			var page = HomePage();
			// The feed loads asynchronously, so the rows are read only once there are some.
			Assert.True(TestSetup.RunLoop(() => page.Context.ArticleList.Count > 0));
			var rows = page.Context.ArticleList;
			// Id(slot, i) is the i-th newest article the site published in that slot; for example,
			// Id("@top1", 1) is the second newest @top1 article. This ties the expected rows to
			// the site's data rather than to fixed ids.
			string Id(string slot, int i = 0) => site.Articles.Where(a => a.Slot == slot).OrderByDescending(a => a.Published).ElementAt(i).Id.ToString();

			Assert.IsType<DateListItem>(rows[0]);
			// Row 0 is the date row, so the headline block is rows 1 to 7. Cast throws if any of
			// those seven has another item type.
			var headlines = rows.Skip(1).Take(7).Cast<MainSectionHeaderArticleListItem>().ToList();
			Assert.Equal(new[] { Id("@main9"), Id("@top2"), Id("@top1"), Id("@top3"), Id("@top1", 1), Id("@top1", 2), Id("@main14") }, headlines.Select(h => h.Entry.Id));
			Assert.Equal(new[] { HeaderArticleType.BiggerStory, HeaderArticleType.Black, HeaderArticleType.Central, HeaderArticleType.Central, HeaderArticleType.Central, HeaderArticleType.Central, HeaderArticleType.Main }, headlines.Select(h => h.Type));
			// Index 8, right after the seven headlines, is the ad slot; index 9 goes back to
			// ordinary articles.
			Assert.Equal("/AD_NETWORK_ID/Lorrotraapp_HP_300x250", ((AdListItem)rows[8]).Id);
			Assert.Equal(Id("@main13"), ((MainSectionArticleListItem)rows[9]).Entry.Id);
			// The opinion rows are the run of article items after the opinion header; TakeWhile
			// stops at the first row of any other type.
			var opinions = rows.SkipWhile(r => !(r is MainSectionOpinionHeaderListItem)).Skip(1).TakeWhile(r => r is MainSectionArticleListItem).Cast<MainSectionArticleListItem>();
			Assert.Equal(Enumerable.Range(0, 3).Select(i => Id("@main1", i)), opinions.Select(o => o.Entry.Id));
			// The breaking news (@main15) is the banner's, not a row.
			Assert.Equal(Id("@main15"), ((ViewModels.SectionViewModel)page.Context).BreakingNewsArticle.Id);
			Assert.DoesNotContain(rows.OfType<ArticleListItem>(), r => r.Entry.Id == Id("@main15"));
		}

		[Fact]
		public void HomePageShowsNoInternetWhileTheSiteIsDownAndRetryFillsIt()
		{
			// The site is not wrapped in using because the test stops it itself and then starts a
			// second site for the retry.
			var site = TestSetup.StartApp();
			var page = HomePage();
			var list = page.FindByName<ListView>("ArticleListView");
			var noInternet = page.FindByName<NoInternetView>("NoInternetView");
			// The test also waits for IsRefreshing to clear, so the refresh begun below is a new
			// one and not the initial load.
			Assert.True(TestSetup.RunLoop(() => page.Context.ArticleList.Count > 0 && !list.IsRefreshing));
			site.Stop();
			// The user's gestures on the main loop, where the app's awaits come back.
			MainLoop.Post(list.BeginRefresh);
			// With the site down the refresh fails, and the page swaps the list for NoInternetView
			// and empties its rows.
			Assert.True(TestSetup.RunLoop(() => noInternet.IsVisible));
			Assert.False(list.IsVisible);
			Assert.Empty(page.Context.ArticleList);

			using var back = NewsSite.Start();
			// Trust routes the app's HTTP to the new site, as StartApp does for the first one.
			back.Trust();
			var retry = noInternet.FindByName<Frame>("RetryFrame");
			// The retry tap is posted to the main loop like the gesture above, and it uses the
			// frame's first gesture recognizer.
			MainLoop.Post(() => ((TapGestureRecognizer)retry.GestureRecognizers[0]).SendTapped(retry));
			Assert.True(TestSetup.RunLoop(() => list.IsVisible && page.Context.ArticleList.Count > 0));
			Assert.False(noInternet.IsVisible);
		}
	}
}
