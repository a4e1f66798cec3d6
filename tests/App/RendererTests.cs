using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Lorrotra.Droid;
using Lorrotra.Models;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Lorrotra.Tests.App
{
	using Application = Xamarin.Forms.Application;
	using AView = Android.Views.View;
	using MeasureSpec = Android.Views.View.MeasureSpec;

	/// <summary>Job 15: 002's renderers, made by the platform as their elements are shown, and what they set on the native views.</summary>
	[Collection("Android")]
	public class RendererTests
	{
		public RendererTests()
		{
			TestSetup.InitForms();
		}

		static TabBarPage Tabs => (TabBarPage)Application.Current.MainPage;

		static IEnumerable<AView> Tree(AView view)
			=> new[] { view }.Concat(view is ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => Tree(g.GetChildAt(i))) : Enumerable.Empty<AView>());

		/// <summary>The first native view of type T in the activity's content (its MainPage, modal pages) that matches, once the loop has made one.</summary>
		static T Shown<T>(Func<T, bool> match = null) where T : AView
		{
			T found = null;
			var content = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.FindViewById(Window.IdAndroidContent);
			Assert.True(TestSetup.RunLoop(() => (found = Tree(content).OfType<T>().FirstOrDefault(match ?? (_ => true))) != null));
			return found;
		}

		/// <summary>Runs the action on the main loop (as the user's gesture or the app's own call would) and returns once it has run.</summary>
		static void OnLoop(Action action)
		{
			bool done = false;
			MainLoop.Post(() => {
				action();
				done = true;
			});
			Assert.True(TestSetup.RunLoop(() => done));
		}

		[Fact]
		public void LabelsShowTheirTextInTheirFontWithTheirLineSpacing()
		{
			using var site = TestSetup.StartApp();
			// A home page row's title: CustomLabelRenderer's reduced-spacing text view.
			var row = Shown<CustomLabelRenderer>(r => ((CustomLabel)r.Element).LineHeightFactor == 0.8f && r.Element.Text != "");
			var text = Assert.IsType<ReducedLineSpacingTextView>(row.Control);
			Assert.Equal(row.Element.Text, text.Text);
			Assert.Equal("asset:fonts/OpenSans-ExtraBold.ttf", text.Typeface.ToString());
			Assert.Equal(0.8f, text.LineSpacingMultiplier);
			Assert.Same(text, Tree(row).OfType<Android.Widget.TextView>().Single());

			// CustomLabelV2, which no page of the app uses: on a page of the test's own pushed on the home tab.
			var label = new CustomLabelV2 { Text = "Τίτλος", FontFamily = "fonts/RobotoSlab-Bold.ttf#Roboto Slab Bold", FontSize = 20, LineHeightFactor = 0.7f };
			label.SetValue(CustomLabel.MaxLinesProperty, 2);
			MainLoop.Post(() => ((NavigationPage)Tabs.CurrentPage).PushAsync(new ContentPage { Content = new StackLayout { Children = { label } } }));
			var v2 = Shown<CustomLabelRendererV2>(r => r.Element == label);
			Assert.Equal(("Τίτλος", "asset:fonts/RobotoSlab-Bold.ttf", 0.7f, 2, 60f), (v2.Control.Text, v2.Control.Typeface.ToString(), v2.Control.LineSpacingMultiplier, v2.Control.MaxLines, v2.Control.TextSize));
			MainLoop.Post(() => {
				label.Text = "Άλλος";
				label.SetValue(CustomLabel.MaxLinesProperty, 3);
			});
			Assert.True(TestSetup.RunLoop(() => v2.Control.Text == "Άλλος" && v2.Control.MaxLines == 3));
			// Measured at a width that wraps the text (two lines), then again at the same width with one line at most.
			int width = MeasureSpec.MakeMeasureSpec(100, MeasureSpecMode.Exactly), height = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
			double twoLines = v2.GetDesiredSize(width, height).Request.Height;
			OnLoop(() => label.SetValue(CustomLabel.MaxLinesProperty, 1));
			Assert.InRange(v2.GetDesiredSize(width, height).Request.Height, 1, twoLines - 1);
		}

		[Fact]
		public void ButtonsAndEntriesTakeTheirPaddingsColoursAndTints()
		{
			using var site = TestSetup.StartApp();
			var home = (NavigationPage)Tabs.CurrentPage;
			var button = new CustomButton { Text = "OK", PaddingLeft = 4, PaddingTop = 2 };
			var entry = new CustomEntry { Text = "λέξη" };
			MainLoop.Post(() => home.PushAsync(new ContentPage { Content = new StackLayout { Children = { button, entry } } }));
			// Paddings in dp, as pixels at the device's density of 3.
			var nativeButton = Shown<CustomButtonRenderer>(r => r.Element == button).Control;
			Assert.Equal((12, 6, 24, 24), (nativeButton.PaddingLeft, nativeButton.PaddingTop, nativeButton.PaddingRight, nativeButton.PaddingBottom));
			var field = Shown<CustomEntryRenderer>(r => r.Element == entry).Control;
			Assert.Equal(("λέξη", Android.Graphics.Color.White), (field.Text, ((Android.Graphics.Drawables.ColorDrawable)field.Background).Color));
			Assert.Equal((48, 24, 48, 24), (field.PaddingLeft, field.PaddingTop, field.PaddingRight, field.PaddingBottom));

			// The web view page's bar: icons tinted grey while disabled; the back button is disabled once the page has loaded with no history.
			MainLoop.Post(() => home.PushAsync(new WebViewPage("https://www.lorrotra.example/", "Web")));
			var back = Shown<WebNavigationButtonRenderer>(r => ((Button)r.Element).ImageSource.ToString().Contains("back.png"));
			var icon = back.Control.GetCompoundDrawables()[0];
			Assert.Equal("drawable/back", icon.ToString());
			Assert.Equal(unchecked((int)0xFFBDBDBD), icon.TintList.GetColorForState(new int[0], 0));
			Assert.Null(back.Control.Background);
			Assert.True(TestSetup.RunLoop(() => !back.Control.Enabled));
			Assert.False(back.Element.IsEnabled);
		}

		[Fact]
		public void ArticleWebViewLoadsItsOwnArticleInPlaceAndHandsOtherLinksToTheApp()
		{
			using var site = TestSetup.StartApp();
			const string article = "https://www.lorrotra.example/politiki/100123.html";
			var page = new WebViewPage(article, "Web");
			var browser = page.FindByName<CustomArticleWebView>("Browser");
			int finished = 0;
			var handed = new List<string>();
			browser.NavigationFinished += (s, e) => finished++;
			browser.UserNavigating += (s, e) => handed.Add(e.Url);
			MainLoop.Post(() => ((NavigationPage)Tabs.CurrentPage).PushAsync(page));
			var web = Shown<CustomArticleWebViewRenderer>(r => r.Element == browser).Control;
			Assert.True(TestSetup.RunLoop(() => finished == 1));
			Assert.Equal(article, web.Url);

			MainLoop.Post(() => web.FollowLink(article + "#comments"));
			Assert.True(TestSetup.RunLoop(() => finished == 2));
			Assert.Equal(article + "#comments", web.Url);
			MainLoop.Post(() => web.FollowLink("https://www.example.org/other.html"));
			Assert.True(TestSetup.RunLoop(() => handed.Count == 1));
			Assert.Equal(("https://www.example.org/other.html", article + "#comments", 2), (handed[0], web.Url, finished));
		}

		/// <summary>The ad rows of the list's native rows, by ad unit id: collapsed (Gone, 1 px high) or shown.</summary>
		static Dictionary<string, bool> AdRows(AdEnabledListViewRenderer list)
		{
			var adapter = (Android.Widget.BaseAdapter<object>)list.Control.Adapter;
			return Enumerable.Range(0, list.Control.ChildCount).Where(i => adapter[i] is AdListItem).ToDictionary(i => ((AdListItem)adapter[i]).Id, i => {
				var row = list.Control.GetChildAt(i);
				Assert.Equal(row.Visibility == ViewStates.Gone ? 1 : Android.Widget.AbsListView.LayoutParams.WrapContent, row.LayoutParameters.Height);
				return row.Visibility == ViewStates.Visible;
			});
		}

		[Fact]
		public void AdRowsStayCollapsedUntilTheirAdIsLoaded()
		{
			using var site = TestSetup.StartApp();
			var home = (ArticleListPage)Tabs.CurrentPage;
			AdEnabledListView list = null;
			Dictionary<string, bool> first = null;
			// A section's list: its rows as first built, before its ads (asked for as it is filled) have come.
			MainLoop.Post(() => {
				home.DisplaySectionCommand.Execute(Section.GetSection(SectionType.Politics));
				list = home.CurrentPage.FindByName<AdEnabledListView>("ArticleListView");
				list.PropertyChanged += (s, e) => MainLoop.Post(() => {
					var rows = e.PropertyName == "ItemsSource" ? AdRows((AdEnabledListViewRenderer)Platform.GetRenderer(list)) : null;
					if (first == null && rows?.Count > 0)
						first = rows;
				});
			});
			Assert.True(TestSetup.RunLoop(() => first != null));
			Assert.DoesNotContain(true, first.Values);
			Assert.True(TestSetup.RunLoop(() => list.LoadStateForAds.Count == first.Count && list.LoadStateForAds.Values.All(s => s == AdLoadState.Ready) && !list.IsRefreshing));
			// Rows built again (the user's pull to refresh) show the loaded ads.
			MainLoop.Post(list.BeginRefresh);
			var renderer = (AdEnabledListViewRenderer)Platform.GetRenderer(list);
			Assert.True(TestSetup.RunLoop(() => AdRows(renderer).Count == first.Count && AdRows(renderer).Values.All(shown => shown)));
			// A list given no items shows no rows.
			OnLoop(() => list.ItemsSource = null);
			Assert.True(TestSetup.RunLoop(() => renderer.Control.ChildCount == 0));
		}

		[Fact]
		public void ArticleCarouselPagerHoldsItsPagesAndLocksWhileAPageAsks()
		{
			using var site = TestSetup.StartApp();
			var home = (SectionContentPage)((NavigationPage)Tabs.CurrentPage).CurrentPage;
			var list = home.FindByName<AdEnabledListView>("ArticleListView");
			Assert.True(TestSetup.RunLoop(() => home.Context.ArticleList.Count > 0));
			MainLoop.Post(() => list.SelectedItem = home.Context.ArticleList.OfType<ArticleListItem>().First(a => !a.Entry.IsAdvertorial()));
			var renderer = Shown<CustomCarouselPageRenderer>();
			var carousel = (CustomCarouselPage)renderer.Element;
			var pager = Tree(renderer).OfType<Android.Support.V4.View.ViewPager>().Single();
			// Every page is kept (the renderer's offscreen limit), each by its renderer.
			Assert.True(TestSetup.RunLoop(() => pager.ChildCount == carousel.Children.Count));
			Assert.Equal(carousel.Children, Enumerable.Range(0, pager.ChildCount).Select(i => ((IVisualElementRenderer)pager.GetChildAt(i)).Element).OrderBy(p => carousel.Children.IndexOf((ContentPage)p)));
			var before = carousel.CurrentPage;

			OnLoop(() => {
				carousel.DisableGestureRecognizersCommand.Execute(null);
				pager.Swipe(1);
			});
			Assert.Same(before, carousel.CurrentPage);
			OnLoop(() => {
				carousel.EnableGestureRecognizersCommand.Execute(null);
				pager.Swipe(1);
			});
			Assert.Equal(carousel.Children.IndexOf(before) + 1, carousel.Children.IndexOf(carousel.CurrentPage));
			Assert.Equal(carousel.Children.IndexOf(carousel.CurrentPage), pager.CurrentItem);
		}

		/// <summary>The Newspapers tab (the bottom bar's fourth), as the user taps it; its renderer once shown.</summary>
		static NewspaperSectionPageRenderer NewspapersTab()
		{
			var bar = Tree(Platform.GetRenderer(Tabs).View).OfType<BottomNavigationBar.BottomBar>().Single();
			OnLoop(() => bar.ItemContainer.GetChildAt(3).PerformClick());
			return Shown<NewspaperSectionPageRenderer>();
		}

		[Fact]
		public void NewspapersTabShowsTheCategoriesAndFrontPagesOfItsViewModel()
		{
			var site = TestSetup.StartApp();
			var renderer = NewspapersTab();
			var model = ((NewspaperSectionPage)renderer.Element).ViewModel;
			Android.Widget.TextView Title(AView row) => row.FindViewById<Android.Widget.TextView>(Lorrotra.Droid.Resource.Id.titleLabel);
			var spinner = Tree(renderer).OfType<Android.Widget.Spinner>().Single();
			var list = Tree(renderer).OfType<Android.Widget.ListView>().Single();
			var refreshing = Tree(renderer).OfType<Android.Support.V4.Widget.SwipeRefreshLayout>().Single();
			var noInternet = renderer.FindViewById(Lorrotra.Droid.Resource.Id.noInternetContainer);
			Assert.True(TestSetup.RunLoop(() => model.NewspaperArticles?.Count > 0 && list.ChildCount == model.NewspaperArticles.Count && !refreshing.Refreshing));
			Assert.Equal(model.NewspaperCategories.Select(c => c.Title.ToUpper()), Enumerable.Range(0, spinner.ChildCount).Select(i => Title(spinner.GetChildAt(i)).Text));
			Assert.Equal((0, model.NewspaperCategories[0]), (spinner.SelectedItemPosition, model.CurrentNewspaperCategory));
			Assert.Equal((ViewStates.Visible, ViewStates.Invisible), (refreshing.Visibility, noInternet.Visibility));
			// Each front page by its title and its picture (Picasso), each ad row by its banner once loaded.
			for (int i = 0; i < list.ChildCount; i++) {
				var row = list.GetChildAt(i);
				if (model.NewspaperArticles[i] is ArticleListItem paper) {
					Assert.Equal(paper.Entry.Title, Title(row).Text);
					var image = row.FindViewById<Android.Widget.ImageView>(Lorrotra.Droid.Resource.Id.image);
					Assert.True(TestSetup.RunLoop(() => image.Drawable.ToString() == paper.Entry.NewspaperUrlSD));
				} else {
					var banner = row.FindViewById<ViewGroup>(Lorrotra.Droid.Resource.Id.bannerContainer);
					Assert.True(TestSetup.RunLoop(() => banner.LayoutParameters.Height == 750));
					Assert.Equal(((AdListItem)model.NewspaperArticles[i]).Id, ((Android.Gms.Ads.DoubleClick.PublisherAdView)banner.GetChildAt(0)).AdUnitId);
				}
			}
			// A front page with no picture, bound into the row that showed the first one's: the placeholder, not that picture.
			var shown = ((ArticleListItem)model.NewspaperArticles[0]).Entry;
			var bare = new FeedEntry("Χωρίς εικόνα", shown.Type, "", "", null, shown.Id + "0", shown.Updated, shown.Published, null, null, shown.ArticleDesktopUrl);
			OnLoop(() => model.NewspaperArticles = model.NewspaperArticles.Skip(1).Prepend(new ArticleListItem(bare)).ToList());
			Assert.True(TestSetup.RunLoop(() => Title(list.GetChildAt(0)).Text == bare.Title));
			Assert.Equal("drawable/PlaceholderMediumRectangle", list.GetChildAt(0).FindViewById<Android.Widget.ImageView>(Lorrotra.Droid.Resource.Id.image).Drawable.ToString());

			// Another category from the spinner; then a pull to refresh with the site down shows the panel, whose button brings the list back.
			OnLoop(() => spinner.SetSelection(1));
			Assert.True(TestSetup.RunLoop(() => model.CurrentNewspaperCategory == model.NewspaperCategories[1] && !model.Refreshing && Title(list.GetChildAt(0)).Text == ((ArticleListItem)model.NewspaperArticles[0]).Entry.Title));
			site.Stop();
			OnLoop(refreshing.PullToRefresh);
			Assert.True(refreshing.Refreshing);
			Assert.True(TestSetup.RunLoop(() => noInternet.Visibility == ViewStates.Visible));
			Assert.Equal((ViewStates.Invisible, false, 0), (refreshing.Visibility, refreshing.Refreshing, list.ChildCount));
			using var back = NewsServer.NewsSite.Start();
			back.Trust();
			OnLoop(() => renderer.FindViewById(Lorrotra.Droid.Resource.Id.refreshButton).PerformClick());
			Assert.True(TestSetup.RunLoop(() => refreshing.Visibility == ViewStates.Visible && list.ChildCount > 0));
			Assert.Equal(ViewStates.Invisible, noInternet.Visibility);
		}

		[Fact]
		public void FrontPagesShowTheirPictureZoomAndLockTheirPager()
		{
			using var site = TestSetup.StartApp();
			var list = Tree(NewspapersTab()).OfType<Android.Widget.ListView>().Single();
			Assert.True(TestSetup.RunLoop(() => list.ChildCount > 0));
			OnLoop(() => list.GetChildAt(0).PerformClick());
			var renderer = Shown<Lorrotra.Droid.NewspaperArticlePageRenderer>();
			var carousel = (NewspaperArticlePage)renderer.Element;
			var pager = Tree(renderer).OfType<Android.Support.V4.View.ViewPager>().Single();
			// The pages within ten of the current one, each with its PhotoView showing the front page's full picture.
			Assert.True(TestSetup.RunLoop(() => pager.ChildCount == Math.Min(carousel.Children.Count, 11)));
			var page = (ContentPage)carousel.CurrentPage;
			var photo = Shown<PhotoViewRenderer>(r => r.Element.Parent?.Parent == page);
			Assert.True(TestSetup.RunLoop(() => photo.Control.Drawable.ToString() == ((ArticleListItem)page.BindingContext).Entry.NewspaperUrlHD));
			var zoomed = new List<bool>();
			photo.Element.DisableZoomCommand = new Command(() => zoomed.Add(true));
			photo.Element.EnableZoomCommand = new Command(() => zoomed.Add(false));
			OnLoop(() => {
				photo.Control.SetScale(2.5f);
				photo.Control.SetScale(1.004f);
			});
			Assert.Equal(new[] { true, false }, zoomed);
			// Another picture asked for, then none while it loads: the late picture never replaces the placeholder.
			string other = ((ArticleListItem)page.BindingContext).Entry.NewspaperUrlSD;
			OnLoop(() => {
				photo.Element.Source = ImageSource.FromUri(new Uri(other));
				photo.Element.Source = null;
			});
			Assert.False(MainLoop.RunUntil(() => photo.Control.Drawable.ToString() == other, TimeSpan.FromSeconds(3)));
			Assert.Equal("drawable/image_with_background_loading", photo.Control.Drawable.ToString());

			OnLoop(() => {
				carousel.DisableGestureRecognizersCommand.Execute(null);
				pager.Swipe(1);
			});
			Assert.Same(page, carousel.CurrentPage);
			OnLoop(() => {
				carousel.EnableGestureRecognizersCommand.Execute(null);
				pager.Swipe(1);
			});
			Assert.Equal(1, carousel.Children.IndexOf(carousel.CurrentPage) - carousel.Children.IndexOf(page));
		}

		[Fact]
		public void NavigationToolbarShowsTheLogoAndTitleAndRunsTheCommandsOfItsIcons()
		{
			using var site = TestSetup.StartApp();
			var home = (ArticleListPage)Tabs.CurrentPage;
			var toolbar = Platform.GetRenderer(home).View.FindViewById<Android.Support.V7.Widget.Toolbar>(Lorrotra.Droid.Resource.Id.action_bar);
			// Laid out, the toolbar shows the home page's logo in place of the one it was given when attached.
			Assert.True(TestSetup.RunLoop(() => toolbar.Logo.ToString() == "drawable/lorrotra_logo"));
			Assert.Equal("drawable/blackBackground", toolbar.Background.ToString());
			var title = Tree(toolbar).OfType<Android.Widget.TextView>().Single();
			Assert.Equal(("asset:fonts/RobotoSlab-Regular.ttf", unchecked((int)0xFFFFFFFF), GravityFlags.CenterHorizontal), (title.Typeface.ToString(), title.TextColors.DefaultColor, title.Gravity));
			// The logo takes the user from a section back to the home page (the page's LogoClickedCommand).
			OnLoop(() => home.DisplaySectionCommand.Execute(Section.GetSection(SectionType.Politics)));
			Assert.True(TestSetup.RunLoop(() => home.CurrentPage is GenericSectionPage));
			OnLoop(() => Tree(toolbar).OfType<Android.Widget.ImageView>().Single().PerformClick());
			Assert.True(TestSetup.RunLoop(() => home.CurrentPage is MainSectionPage));

			// The menu: its navigation icon runs the left item's command (settings); with no left item it goes back.
			OnLoop(() => home.ToolbarItems.Single(t => t.Text == "DisplayMainMenu").Command.Execute(null));
			var menu = Shown<CustomNavigationPageRenderer>(r => r.Element is MainMenuPage);
			var menuBar = menu.FindViewById<Android.Support.V7.Widget.Toolbar>(Lorrotra.Droid.Resource.Id.action_bar);
			OnLoop(menuBar.PerformNavigationClick);
			Assert.True(TestSetup.RunLoop(() => ((MainMenuPage)menu.Element).CurrentPage is SettingsPage));
			OnLoop(menuBar.PerformNavigationClick);
			Assert.True(TestSetup.RunLoop(() => ((MainMenuPage)menu.Element).CurrentPage is Pages.SectionListPage));
		}

		[Fact]
		public void BottomBarHasATabAPageShowsTheSelectedOneAndTakesItBackToItsTop()
		{
			using var site = TestSetup.StartApp();
			var main = Platform.GetRenderer(Tabs);
			var bar = Tree(main.View).OfType<BottomNavigationBar.BottomBar>().Single();
			var titles = Tree(bar).OfType<Android.Support.V7.Widget.AppCompatTextView>().ToList();
			Assert.Equal(Tabs.Children.Select(p => p.Title), titles.Select(t => t.Text));
			Assert.All(titles, t => Assert.Equal(("asset:fonts/RobotoSlab-Regular.ttf", 27f, 0), (t.Typeface.ToString(), t.TextSize, t.PaddingLeft)));
			Assert.Equal(unchecked((int)0xFFE20005), (int)bar.ActiveTabColor);
			// Tapped again at its root, the home tab takes its list back to the top.
			var homeList = Shown<AdEnabledListViewRenderer>(r => r.Control.ChildCount > 20).Control;
			OnLoop(() => homeList.SetSelection(20));
			OnLoop(() => bar.ItemContainer.GetChildAt(0).PerformClick());
			Assert.True(TestSetup.RunLoop(() => homeList.FirstVisiblePosition == 0));

			// The user taps ΡΟΗ: its page is shown, the home tab's hidden.
			var flow = (NavigationPage)Tabs.Children[2];
			OnLoop(() => bar.ItemContainer.GetChildAt(2).PerformClick());
			Assert.Same(flow, Tabs.CurrentPage);
			Assert.True(TestSetup.RunLoop(() => Platform.GetRenderer(flow)?.View.Visibility == ViewStates.Visible));
			Assert.Equal(ViewStates.Gone, Platform.GetRenderer(Tabs.Children[0]).View.Visibility);
			// Tapped again with a page pushed on it, the tab goes back to its root.
			OnLoop(() => flow.PushAsync(new ContentPage { Title = "Άρθρο" }));
			Assert.True(TestSetup.RunLoop(() => flow.Navigation.NavigationStack.Count == 2));
			OnLoop(() => bar.ItemContainer.GetChildAt(2).PerformClick());
			Assert.True(TestSetup.RunLoop(() => flow.Navigation.NavigationStack.Count == 1));
			Assert.IsType<StreamPage>(flow.CurrentPage);
		}

		/// <summary>The phone's layout pass: the bottom bar at the bottom of the screen, the tab's page above it in the room left, a title centred in its toolbar.</summary>
		[Fact]
		public void ScreenIsLaidOutWithTheBarAtTheBottomAndTheTitleCentredInTheToolbar()
		{
			using var site = TestSetup.StartApp();
			var screen = Android.Content.Res.Resources.System.DisplayMetrics;
			var bar = Tree(Platform.GetRenderer(Tabs).View).OfType<BottomNavigationBar.BottomBar>().Single();
			OnLoop(() => bar.ItemContainer.GetChildAt(1).PerformClick());
			var tab = (NavigationPage)Tabs.Children[1];
			var toolbar = Shown<Android.Support.V7.Widget.Toolbar>(t => t.Parent == Platform.GetRenderer(tab));
			var title = Tree(toolbar).OfType<Android.Widget.TextView>().Single();
			Assert.True(TestSetup.RunLoop(() => tab.Height > 0 && title.Width > 0));
			Assert.Equal((0, screen.WidthPixels, screen.HeightPixels), (bar.Left, bar.Right, bar.Bottom));
			Assert.True(bar.Height > 0);
			Assert.Equal(new Rectangle(0, 0, screen.WidthPixels / screen.Density, (screen.HeightPixels - bar.Height) / screen.Density), tab.Bounds);
			// My articles has a title and no logo: 002's renderer centres it in the toolbar.
			Assert.Equal(("ΤΑ ΑΡΘΡΑ ΜΟΥ", ViewStates.Visible, screen.WidthPixels), (title.Text, title.Visibility, toolbar.Width));
			Assert.InRange(title.Width, 1, toolbar.Width - 1);
			Assert.Equal(((toolbar.Width - title.Width) / 2, (toolbar.Height - title.Height) / 2), (title.Left, title.Top));
		}

		[Fact]
		public void SectionPageAsksForItsInterstitialWhenShown()
		{
			using var site = TestSetup.StartApp();
			var home = (ArticleListPage)Tabs.CurrentPage;
			var homeList = home.CurrentPage.FindByName<AdEnabledListView>("ArticleListView");
			Assert.True(TestSetup.RunLoop(() => homeList.LoadStateForAds.Count > 0 && !homeList.IsRefreshing));
			int before = Android.Gms.Ads.AdService.Log.Count;
			// A section shown when the network has no ad, then another when it has one.
			Android.Gms.Ads.AdService.FailNextRequest();
			OnLoop(() => home.DisplaySectionCommand.Execute(Section.GetSection(SectionType.Politics)));
			Assert.True(TestSetup.RunLoop(() => home.CurrentPage is GenericSectionPage && Platform.GetRenderer(home.CurrentPage) is SectionContentPageRenderer));
			OnLoop(() => home.DisplaySectionCommand.Execute(Section.GetSection(SectionType.Society)));
			const string unit = "/AD_NETWORK_ID/Lorrotraapp_ROS_fullscreen";
			Assert.True(TestSetup.RunLoop(() => Android.Gms.Ads.AdService.Log.Skip(before).Contains($"interstitial {unit} shown")));
			Assert.Equal(new[] { $"request {unit}: failed (3)", $"request {unit}: filled", $"interstitial {unit} shown" },
				Android.Gms.Ads.AdService.Log.Skip(before).Where(l => l.Contains("fullscreen")));
		}
	}
}
