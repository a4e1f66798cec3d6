// Stand-in for the phone the app runs on (DESIGN.md §6): starts the news site stand-in and routes
// the app's HTTP through it, launches the app's MainLauncher activity as the launcher does, runs
// the main loop on this thread, and prints each page shown ("page: Type "Title""), the rows of its
// lists and the log. From standard input it takes what the device would deliver:
//   push <json>      a push from the push service (to the push SDK, whose broadcast reaches the app)
//   pause | resume   the home button / back to the app
//   tap              a tap on the newest notification
//   alert <button>   the answer to the alert shown (its text, or 1 / 2)
//   tab <n>          a finger on the bottom bar's tab n (from 1)
//   press <name>     a finger on the button of that name on the page the current tab shows
//   quit             (or end of input) the end
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.OS;
using Lorrotra;
using Lorrotra.Models;
using NewsServer;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

static class Program
{
	static readonly HashSet<Xamarin.Forms.ListView> watched = new HashSet<Xamarin.Forms.ListView>();
	static readonly Dictionary<Xamarin.Forms.ListView, List<string>> shown = new Dictionary<Xamarin.Forms.ListView, List<string>>();
	static AlertArguments alert;

	static int Main()
	{
		var site = NewsSite.Start();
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
				MainLoop.Quit();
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
		case "tap":
			Android.Support.V4.App.NotificationManagerCompat.Active.Values.LastOrDefault()?.ContentIntent?.Send();
			break;
		case "tab" when int.TryParse(rest, out int tab) && Xamarin.Forms.Application.Current?.MainPage != null:
			var tabs = Platform.GetRenderer(Xamarin.Forms.Application.Current.MainPage).ViewGroup;
			var bar = Enumerable.Range(0, tabs.ChildCount).Select(tabs.GetChildAt).OfType<BottomNavigationBar.BottomBar>().Single();
			bar.ItemContainer.GetChildAt(tab - 1)?.PerformClick();
			break;
		case "press" when Xamarin.Forms.Application.Current?.MainPage != null:
			var current = ((TabbedPage)Xamarin.Forms.Application.Current.MainPage).CurrentPage;
			(((current as NavigationPage)?.CurrentPage ?? current).FindByName(rest) as IButtonController)?.SendClicked();
			break;
		case "alert" when alert != null && new[] { "1", alert.Accept ?? alert.Cancel, "2", alert.Cancel }.Contains(rest):
			var answered = alert;
			alert = null;
			answered.SetResult(answered.Accept != null && (rest == "1" || rest == answered.Accept));
			break;
		case "":
			break;
		default:
			Console.WriteLine($"? {line} (push <json> | pause | resume | tap | tab <n> | press <name> | alert <button> | quit)");
			break;
		}
	}

	/// <summary>A page shown, and the rows of its lists each time they are filled.</summary>
	static void Show(Page page)
	{
		Console.WriteLine($"page: {page.GetType().Name} \"{page.Title}\"");
		if (page is ContentPage content)
			foreach (var list in Lists(content.Content).Where(watched.Add))
				list.PropertyChanged += (s, e) => {
					if (e.PropertyName == ItemsView<Cell>.ItemsSourceProperty.PropertyName)
						ShowRows(page, list);
				};
	}

	static IEnumerable<Xamarin.Forms.ListView> Lists(Element element)
		=> element is Xamarin.Forms.ListView list ? new[] { list }
		: element == null ? Enumerable.Empty<Xamarin.Forms.ListView>()
		: ((IElementController)element).LogicalChildren.SelectMany(Lists);

	/// <summary>The rows as the list shows them: kind (and layout) and text; a list filled again with the same rows is only counted.</summary>
	static void ShowRows(Page page, Xamarin.Forms.ListView list)
	{
		var rows = (list.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>()).Select(Row).ToList();
		bool same = shown.TryGetValue(list, out var before) && before.SequenceEqual(rows);
		shown[list] = rows;
		Console.WriteLine($"list of {page.GetType().Name}: {rows.Count} rows{(same ? " (as before)" : "")}");
		if (!same)
			rows.ForEach(row => Console.WriteLine("  " + row));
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
			_ => "",
		};
		return kind + ": " + text;
	}
}
