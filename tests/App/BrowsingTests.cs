using System;
using System.Collections;
using System.Linq;
using Android.OS;
using Lorrotra.Models;
using Lorrotra.Pages;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Xunit;

namespace Lorrotra.Tests.App
{
	using Application = Xamarin.Forms.Application;
	using ListView = Xamarin.Forms.ListView;

	/// <summary>The user's gestures, each posted to the main loop as the platform would deliver it.</summary>
	static class User
	{
		public static TabBarPage Tabs => (TabBarPage)Application.Current.MainPage;

		public static NavigationPage Tab(int i) => (NavigationPage)Tabs.Children[i];

		public static void Wait(Func<bool> done) => Assert.True(TestSetup.RunLoop(done));

		public static void Do(Action action) => MainLoop.Post(action);

		/// <summary>A tap on the row that shows item (the list's adapter tells the list its group and index).</summary>
		public static void Tap(ListView list, object item)
		{
			if (!list.IsGroupingEnabled) {
				int index = list.ItemsSource.Cast<object>().ToList().IndexOf(item);
				Do(() => list.NotifyRowTapped(index, null));
				return;
			}
			var groups = list.ItemsSource.Cast<IEnumerable>().ToList();
			int g = groups.FindIndex(group => group.Cast<object>().Contains(item));
			int i = groups[g].Cast<object>().ToList().IndexOf(item);
			Do(() => list.NotifyRowTapped(g, i, null));
		}

		public static void Tap(View view) => Do(() => ((TapGestureRecognizer)view.GestureRecognizers[0]).SendTapped(view));

		public static void Tap(ToolbarItem item) => Do(() => ((IMenuItemController)item).Activate());

		public static void Back(NavigationPage nav) => Do(() => nav.PopAsync());
	}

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

			var header = rows.OfType<MainSectionArticleHeaderListItem>().First();
			User.Tap(list, header);
			User.Wait(() => nav.CurrentPage is GenericSectionPage p && p.Title == header.Section.Title);
			User.Back(nav);
			User.Wait(() => nav.CurrentPage == home);

			var advertorial = rows.OfType<ArticleListItem>().First(r => r.Entry.IsAdvertorial());
			User.Tap(list, advertorial);
			User.Wait(() => Forms.Opened.LastOrDefault()?.AbsoluteUri == advertorial.Entry.ArticleUrl);
			Assert.Same(home, nav.CurrentPage);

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
	}
}
