using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Xamarin.Forms;
using Xunit;

namespace Lorrotra.Tests.App
{
	using Application = Xamarin.Forms.Application;
	using ListView = Xamarin.Forms.ListView;

	/// <summary>The user's gestures, each posted to the main loop as the platform would deliver it.</summary>
	static partial class User
	{
		public static TabBarPage Tabs => (TabBarPage)Application.Current.MainPage;

		public static NavigationPage Tab(int i) => (NavigationPage)Tabs.Children[i];

		public static void Wait(Func<bool> done) => Assert.True(TestSetup.RunLoop(done));

		public static void Do(Action action) => MainLoop.Post(action);

		/// <summary>Where the list shows item: its group (-1 if not grouped) and index.</summary>
		static (int Group, int Index) Locate(ListView list, object item)
		{
			if (!list.IsGroupingEnabled)
				return (-1, list.ItemsSource.Cast<object>().ToList().IndexOf(item));
			var groups = list.ItemsSource.Cast<IEnumerable>().ToList();
			int g = groups.FindIndex(group => group.Cast<object>().Contains(item));
			return (g, groups[g].Cast<object>().ToList().IndexOf(item));
		}

		/// <summary>A tap on the row that shows item (the list's adapter tells the list its group and index).</summary>
		public static void Tap(ListView list, object item)
		{
			var (g, i) = Locate(list, item);
			Do(() => {
				if (g < 0)
					list.NotifyRowTapped(i, null);
				else
					list.NotifyRowTapped(g, i, null);
			});
		}

		public static void Tap(View view) => Do(() => ((TapGestureRecognizer)view.GestureRecognizers[0]).SendTapped(view));

		public static void Tap(ToolbarItem item) => Do(() => ((IMenuItemController)item).Activate());

		/// <summary>A tap on the bottom bar's tab i.</summary>
		public static void SelectTab(int i)
		{
			var tabs = Xamarin.Forms.Platform.Android.Platform.GetRenderer(Tabs).ViewGroup;
			var bar = Enumerable.Range(0, tabs.ChildCount).Select(tabs.GetChildAt).OfType<BottomNavigationBar.BottomBar>().Single();
			Do(() => bar.ItemContainer.GetChildAt(i).PerformClick());
		}

		public static void Back(NavigationPage nav) => Do(() => nav.PopAsync());

		public static IEnumerable<Element> Descendants(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Descendants));

		/// <summary>The cell the list made for item (a row's cell, as the platform's adapter shows it).</summary>
		public static Cell CellOf(ListView list, object item)
		{
			var (g, i) = Locate(list, item);
			var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			return g < 0 ? cells[i] : cells.GetGroup(g)[i];
		}

		/// <summary>Scrolling down to item: its row appears.</summary>
		public static void ScrollTo(ListView list, object item)
		{
			var cell = CellOf(list, item);
			Do(() => list.SendCellAppearing(cell));
		}
	}
}
