// Stand-in for the phone the app runs on: starts the news site stand-in and routes the app's HTTP
// through it, launches the app's MainLauncher activity as the launcher does, runs the main loop on
// this thread, and prints each page shown ("page: Type "Title""), the rows of its lists numbered (a
// list's, the settings table's, the front pages tab's native spinner and list), the addresses its
// web views are given, the scripts their native views are given to run and the log. From standard
// input it takes what the device would deliver, each on the main loop as the platform does; "the
// page shown" is the top modal page, else the top of the current tab's navigation stack:
//   push <json>      a push from the push service (to the push SDK, whose broadcast reaches the app)
//   pause | resume   the home button / back to the app
//   back             the back key
//   tap              a tap on the newest notification
//   alert <button>   the answer to the alert shown (its text, or 1 / 2)
//   tab <n>          a finger on the bottom bar's tab n (from 1)
//   row <n>          a finger on row n, as printed, of the list (table: a switch's row flips it;
//                    front pages' list) on the page shown
//   menu <name>      a finger on the toolbar item of that text or icon file
//   press <name> [n] a finger on the view of that name, or the button / label of that text (the
//                    n-th of several, from 1): a button clicks, else the view under it with a tap;
//                    else a native button of that text (the front pages tab's)
//   type <name> <text>  the text into the entry of that name, then its Done key
//   link <url>       a finger on a link in the page's web view
//   swipe next|previous  a swipe of the carousel shown
//   category <n>     the front pages' spinner set to entry n
//   airplane on|off  the phone offline (no network, the news site out of reach) / online
//   quit             (or end of input) the end
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.OS;
using Lorrotra;
using Lorrotra.Models;
using Lorrotra.Utility;
using NewsServer;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

static class Program
{
	static readonly HashSet<object> watched = new HashSet<object>();
	static readonly Dictionary<object, List<string>> shown = new Dictionary<object, List<string>>();
	static readonly HashSet<object> due = new HashSet<object>();
	static NewsSite site;
	static AlertArguments alert;

	static int Main()
	{
		site = NewsSite.Start();
		try {
			site.Trust();
			site.Served += line => Console.WriteLine("[news] " + line);
			FormsAppCompatActivity.ApplicationLoading += app => app.PageAppearing += (s, page) => Show(page);
			MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Program), Page.AlertSignalName, (page, args) => {
				alert = args;
				Console.WriteLine($"alert: {args.Title} — {args.Message} [1: {args.Accept ?? args.Cancel}{(args.Accept != null && args.Cancel != null ? " | 2: " + args.Cancel : "")}]");
			});
			Console.CancelKeyPress += (s, e) => {
				e.Cancel = true;
				MainLoop.Quit();
			};
			new Thread(() => {
				string line;
				while ((line = Console.ReadLine()?.Trim()) != null && line != "quit") {
					string command = line;
					MainLoop.Post(() => Command(command));
				}
				// After the commands before it, and also when the loop is not running yet.
				MainLoop.Post(MainLoop.Quit);
			}) { IsBackground = true }.Start();
			Host.Launch();
			MainLoop.Run();
			return 0;
		} catch (Exception e) {
			Console.WriteLine("crash: " + e);
			return 1;
		} finally {
			site.Stop();
		}
	}

	static void Command(string line)
	{
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space), rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		var page = Screen().LastOrDefault();
		bool found = true;
		switch (verb) {
		case "push":
			var broadcast = IxdaRiaSdk.PushService.Receive(rest);
			if (broadcast != null)
				Android.App.Application.Context.SendBroadcast(broadcast);
			break;
		case "pause":
			Host.Pause();
			break;
		case "resume":
			Host.Resume();
			break;
		case "back":
			Host.Back();
			break;
		case "tap":
			Android.Support.V4.App.NotificationManagerCompat.Active.Values.LastOrDefault()?.ContentIntent?.Send();
			break;
		case "tab" when int.TryParse(rest, out int tab) && Xamarin.Forms.Application.Current?.MainPage != null:
			var bar = Native(Xamarin.Forms.Application.Current.MainPage).OfType<BottomNavigationBar.BottomBar>().Single();
			bar.ItemContainer.GetChildAt(tab - 1)?.PerformClick();
			break;
		case "row" when int.TryParse(rest, out int row) && row >= 0:
			found = TapRow(page, row);
			break;
		case "menu":
			found = Menu(rest);
			break;
		case "press":
			var which = Regex.Match(rest, @"^(.*?)(?: ([1-9][0-9]*))?$");
			string name = which.Groups[1].Value;
			int nth = which.Groups[2].Success ? int.Parse(which.Groups[2].Value) - 1 : 0;
			var view = Find(page, name).Skip(nth).FirstOrDefault();
			var button = Native(page).OfType<Android.Widget.Button>().Where(b => b.Text == name && Visible(b)).Skip(nth).FirstOrDefault();
			found = view != null ? Press(view) : button?.PerformClick() ?? false;
			break;
		case "type" when rest.Split(' ', 2) is { Length: 2 } typed:
			var entry = Find(page, typed[0]).OfType<Entry>().FirstOrDefault();
			if (entry != null) {
				entry.Text = typed[1];
				entry.SendCompleted();
			}
			found = entry != null;
			break;
		case "link" when rest != "":
			var web = Descendants(page).OfType<WebView>().Where(Seen).SelectMany(w => Native(w)).OfType<Android.Webkit.WebView>().FirstOrDefault();
			web?.FollowLink(rest);
			found = web != null;
			break;
		case "swipe" when rest == "next" || rest == "previous":
			var pager = Native(Screen().OfType<CarouselPage>().LastOrDefault()).OfType<Android.Support.V4.View.ViewPager>().FirstOrDefault();
			pager?.Swipe(rest == "next" ? 1 : -1);
			found = pager != null;
			break;
		case "category" when int.TryParse(rest, out int category):
			var spinner = Native(page).OfType<Android.Widget.Spinner>().FirstOrDefault();
			spinner?.SetSelection(category);
			found = category >= 0 && category < spinner?.ChildCount;
			break;
		case "airplane" when rest == "on" || rest == "off":
			CrossConnectivity.Current.IsConnected = site.Reachable = rest == "off";
			break;
		case "alert" when alert != null && new[] { "1", alert.Accept ?? alert.Cancel, "2", alert.Cancel }.Contains(rest):
			var answered = alert;
			alert = null;
			answered.SetResult(answered.Accept != null && (rest == "1" || rest == answered.Accept));
			break;
		case "":
			break;
		default:
			Console.WriteLine($"? {line} (push <json> | pause | resume | back | tap | alert <button> | tab <n> | row <n> | menu <name> | press <name> [n] | type <name> <text> | link <url> | swipe next|previous | category <n> | airplane on|off | quit)");
			break;
		}
		if (!found)
			Console.WriteLine($"? {line} (not on the page shown)");
	}

	/// <summary>The pages on the screen, outermost first: the top modal page (else the tabs), then each one's current page down to the page shown.</summary>
	static List<Page> Screen()
	{
		var screen = new List<Page>();
		var main = Xamarin.Forms.Application.Current?.MainPage;
		for (var page = main?.Navigation.ModalStack.LastOrDefault() ?? main; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
			screen.Add(page);
		return screen;
	}

	static IEnumerable<Element> Descendants(Element element)
		=> element == null ? Enumerable.Empty<Element>() : new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Descendants));

	/// <summary>Whether the user sees the view: it and the views around it, up to its page, are visible.</summary>
	static bool Seen(Element element) => !(element is VisualElement view) || element is Page || (view.IsVisible && (element.Parent == null || Seen(element.Parent)));

	/// <summary>The native views the platform made for an element (its renderer's, with their children).</summary>
	static IEnumerable<AView> Native(VisualElement element)
		=> element != null && Platform.GetRenderer(element) is IVisualElementRenderer renderer ? Tree(renderer.View) : Enumerable.Empty<AView>();

	static bool Visible(AView view) => view.Visibility == Android.Views.ViewStates.Visible && (!(view.Parent is AView parent) || Visible(parent));

	static IEnumerable<AView> Tree(AView view)
		=> new[] { view }.Concat(view is Android.Views.ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => Tree(g.GetChildAt(i))) : Enumerable.Empty<AView>());

	/// <summary>The views the user sees on the page of that x:Name (in any of its name scopes), or buttons and labels of that text.</summary>
	static IEnumerable<Element> Find(Page page, string name)
		=> Descendants(page).Select(e => NameScope.GetNameScope(e)?.FindByName(name) as Element ?? ((e as Button)?.Text == name || (e as Label)?.Text == name ? e : null))
			.Where(e => e != null && Seen(e)).Distinct();

	/// <summary>A finger on the view: a button is clicked, else the view under the finger that takes taps (inside it, or around it) is tapped.</summary>
	static bool Press(Element element)
	{
		if (element is IButtonController button) {
			button.SendClicked();
			return true;
		}
		var around = new List<Element>();
		for (var e = element.Parent; e != null; e = e.Parent)
			around.Add(e);
		var view = Descendants(element).Where(Seen).Concat(around).OfType<View>().FirstOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
		view?.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
		return view != null;
	}

	/// <summary>The toolbar item of that text or icon file among those of the pages on the screen; the left one (the menu's settings) is the toolbar's navigation icon.</summary>
	static bool Menu(string name)
	{
		bool Named(ToolbarItem item) => item != null && (item.Text == name || (item.IconImageSource as FileImageSource)?.File == name);
		var screen = Screen();
		var item = screen.SelectMany(p => p.ToolbarItems).FirstOrDefault(Named);
		if (item != null)
			((IMenuItemController)item).Activate();
		else if (screen.OfType<CustomNavigationPage>().LastOrDefault(n => Named(n.LeftToolbarItem)) is CustomNavigationPage nav)
			Platform.GetRenderer(nav).View.FindViewById<Android.Support.V7.Widget.Toolbar>(Lorrotra.Droid.Resource.Id.action_bar).PerformNavigationClick();
		else
			return false;
		return true;
	}

	/// <summary>A finger on row n (counted as printed) of the page's list, table (a switch's row: its switch, if enabled), or native list (the front pages').</summary>
	static bool TapRow(Page page, int n)
	{
		if (Descendants(page).OfType<Xamarin.Forms.ListView>().FirstOrDefault(Seen) is Xamarin.Forms.ListView list) {
			var rows = (list.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
				.SelectMany((item, g) => list.IsGroupingEnabled ? ((IEnumerable)item).Cast<object>().Select((_, i) => (Group: g, Index: i)) : new[] { (Group: -1, Index: g) }).ToList();
			if (n >= rows.Count)
				return false;
			if (rows[n].Group < 0)
				list.NotifyRowTapped(rows[n].Index, null);
			else
				list.NotifyRowTapped(rows[n].Group, rows[n].Index, null);
			return true;
		}
		if (Descendants(page).OfType<TableView>().FirstOrDefault(Seen) is TableView table) {
			var cells = table.Root.SelectMany((section, s) => section.Select((cell, r) => (Cell: cell, Section: s, Row: r))).ToList();
			if (n >= cells.Count)
				return false;
			if (!(cells[n].Cell is SwitchCell toggle))
				((ITableViewController)table).Model.RowSelected(cells[n].Section, cells[n].Row);
			else if (toggle.IsEnabled)
				toggle.On = !toggle.On;
			return true;
		}
		var row = Native(page).OfType<Android.Widget.ListView>().FirstOrDefault()?.GetChildAt(n);
		return row?.PerformClick() ?? false;
	}

	/// <summary>A page shown, and the rows of its lists (now, and each time they are filled), the addresses its web views are given and the scripts their native views run, its table's rows, the front pages' native views.</summary>
	static void Show(Page page)
	{
		Console.WriteLine($"page: {page.GetType().Name} \"{page.Title}\"");
		if (!(page is ContentPage content))
			return;
		foreach (var list in Descendants(content).OfType<Xamarin.Forms.ListView>()) {
			if (watched.Add(list))
				list.PropertyChanged += (s, e) => {
					if (e.PropertyName == ItemsView<Cell>.ItemsSourceProperty.PropertyName)
						ShowRows(page, list);
				};
			if (list.ItemsSource?.Cast<object>().Any() == true)
				ShowRows(page, list);
		}
		foreach (var web in Descendants(content).OfType<WebView>()) {
			if (watched.Add(web)) {
				web.PropertyChanged += (s, e) => {
					if (e.PropertyName == WebView.SourceProperty.PropertyName)
						ShowWeb(page, web);
				};
				// After the renderer has handed the script on.
				web.EvalRequested += (s, e) => MainLoop.Post(() => ShowScripts(page, web));
			}
			ShowWeb(page, web);
		}
		foreach (var table in Descendants(content).OfType<TableView>()) {
			if (watched.Add(table))
				foreach (var cell in table.Root.SelectMany(section => section))
					cell.PropertyChanged += (s, e) => Soon(table, () => ShowTable(page, table));
			ShowTable(page, table);
		}
		if (page is NewspaperSectionPage)
			foreach (var view in Native(page).OfType<Android.Widget.AdapterView>()) {
				if (watched.Add(view)) {
					if (view is Android.Widget.Spinner spinner)
						spinner.ItemSelected += (s, e) => Soon(view, () => ShowNative(page, view));
					else
						((Android.Widget.AbsListView)view).Adapter.RegisterDataSetObserver(new Changed(() => Soon(view, () => ShowNative(page, view))));
				}
				if (view.ChildCount > 0)
					ShowNative(page, view);
			}
	}

	/// <summary>The address the web view is given to load, each time it is another.</summary>
	static void ShowWeb(Page page, WebView web)
	{
		string url = (web.Source as UrlWebViewSource)?.Url;
		if (url == null || shown.TryGetValue(web, out var before) && before[0] == url)
			return;
		shown[web] = new List<string> { url };
		Console.WriteLine($"web of {page.GetType().Name}: {url}");
	}

	/// <summary>The scripts the web view's native view was given to run in its page, each once.</summary>
	static void ShowScripts(Page page, WebView web)
	{
		if (!(Native(web).OfType<Android.Webkit.WebView>().FirstOrDefault() is Android.Webkit.WebView native))
			return;
		int before = shown.TryGetValue(native, out var scripts) ? scripts.Count : 0;
		shown[native] = native.Scripts.ToList();
		foreach (var script in native.Scripts.Skip(before))
			Console.WriteLine($"script of {page.GetType().Name}: {script}");
	}

	/// <summary>Prints once, on the main loop after the changes to the view so far.</summary>
	static void Soon(object view, Action print)
	{
		if (due.Add(view))
			MainLoop.Post(() => {
				due.Remove(view);
				print();
			});
	}

	sealed class Changed : Android.Database.DataSetObserver
	{
		readonly Action action;

		public Changed(Action action) { this.action = action; }

		public override void OnChanged() => action();
	}

	/// <summary>The rows as the list shows them, numbered (a grouped list's under its groups' keys): kind (and layout) and text.</summary>
	static void ShowRows(Page page, Xamarin.Forms.ListView list)
	{
		var source = list.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();
		Print($"list of {page.GetType().Name}", list, list.IsGroupingEnabled
			? source.Select(g => ((g as ListViewGrouping<string, BaseListItem>)?.Key, ((IEnumerable)g).Cast<object>().Select(Row)))
			: new[] { ((string)null, source.Select(Row)) });
	}

	/// <summary>The settings table: each row's text, a switch's state.</summary>
	static void ShowTable(Page page, TableView table)
		=> Print($"table of {page.GetType().Name}", table, table.Root.Select(section => (section.Title, section.Select(cell => cell switch {
			SwitchCell s => $"{s.Text}: {(s.On ? "on" : "off")}{(s.IsEnabled ? "" : " (disabled)")}",
			TextCell t => t.Text,
			_ => cell.GetType().Name,
		}))));

	/// <summary>The front pages tab's native spinner (entries, the chosen one marked) or list (front pages by title, ad rows by their banner).</summary>
	static void ShowNative(Page page, Android.Widget.AdapterView view)
	{
		int chosen = (view as Android.Widget.Spinner)?.SelectedItemPosition ?? -1;
		var rows = Enumerable.Range(0, view.ChildCount).Select(i => view.GetChildAt(i)).Select((row, i) =>
			(row.FindViewById<Android.Widget.TextView>(Lorrotra.Droid.Resource.Id.titleLabel)?.Text ?? "Ad: " + Tree(row).OfType<Android.Gms.Ads.DoubleClick.PublisherAdView>().FirstOrDefault()?.AdUnitId)
			+ (i == chosen ? " (chosen)" : ""));
		Print($"{(chosen >= 0 ? "spinner" : "list")} of {page.GetType().Name}", view, new[] { ((string)null, rows) });
	}

	/// <summary>Rows numbered across groups ("[key]" before a group's rows); a view shown again with the same rows is only counted.</summary>
	static void Print(string title, object view, IEnumerable<(string Header, IEnumerable<string> Rows)> groups)
	{
		var lines = new List<string>();
		int n = 0;
		foreach (var (header, rows) in groups) {
			if (header != null)
				lines.Add($"[{header}]");
			foreach (var row in rows)
				lines.Add($"{n++} {row}");
		}
		bool same = shown.TryGetValue(view, out var before) && before.SequenceEqual(lines);
		shown[view] = lines;
		Console.WriteLine($"{title}: {n} rows{(same ? " (as before)" : "")}");
		if (!same)
			lines.ForEach(line => Console.WriteLine("  " + line));
	}

	static string Row(object row)
	{
		string kind = row.GetType().Name.Replace("MainSection", "").Replace("ListItem", "") + (row is MainSectionHeaderArticleListItem h ? "/" + h.Type : row is MainSectionArticleListItem m ? "/" + m.Type : "");
		string text = row switch {
			ArticleListItem a => a.Entry?.Title,
			MainSectionAdvertorialArticleListItem p => p.FirstEntry?.Title + " | " + p.SecondEntry?.Title,
			MainSectionArticleHeaderListItem b => b.Section?.Title,
			MainSectionAlternativeArticleHeaderListItem b => b.Title,
			MainSectionOpinionsFooterListItem f => f.Title,
			DateListItem d => d.DateString,
			AdListItem ad => ad.Id,
			FeedEntry e => e.Title,
			ISectionListDisplayable s => s.Title,
			_ => "",
		};
		return kind + ": " + text;
	}
}
