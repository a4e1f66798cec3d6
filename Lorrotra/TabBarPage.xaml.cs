/*
 * Builds the app's five-tab main screen with Greek titles and icons. Tab events drive the rest:
 * reselecting a tab resets its list or navigation stack, each page switch is reported to
 * GoogleAnalyticsManager by title, and appearing handles any pending push through PushManager.
 */
using System;
using Xamarin.Forms;

namespace Lorrotra
{
	public partial class TabBarPage : TabbedPage
	{
		public TabBarPage()
		{
			// Unlike the other four tabs, home is not wrapped here in a CustomNavigationPage.
			var home = new ArticleListPage();
			var bookmark = GetMyArticlesPage();
			var flow = GetNewsStreamPage();
			var headlines = GetNewspaperPage();
			var radio = GetRadioPage();
			//Titles

			home.Title = "ΑΡΧΙΚΗ";
			bookmark.Title = "ΤΑ ΑΡΘΡΑ ΜΟΥ";
			flow.Title = "ΡΟΗ";
			headlines.Title = "ΠΡΩΤΟΣΕΛΙΔΑ";
			radio.Title = "ΡΑΔΙΟΦΩΝΟ";

			//Icons
			home.Icon = "home.png";
			flow.Icon = "flow.png";
			bookmark.Icon = "bookmark.png";
			headlines.Icon = "headlines.png";
			radio.Icon = "radio.png";

			//Adding Pages
			Children.Add (home);
			// Insertion order fixes tab order: home, my articles, flow, front pages, radio.
			Children.Add (bookmark);
			Children.Add (flow);
			Children.Add (headlines);
			Children.Add (radio);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			if(PushManager.Shared.HasPendingPush())
			{
				PushManager.Shared.HandlePendingPush();
			}
		}

		/// <summary>
		/// Expose the protected lifecycle hooks to outside callers; SendAppearing also re-runs the
		/// pending-push check.
		/// </summary>
		public void SendAppearing()
		{
			OnAppearing();
		}

		public void SendDisappearing()
		{
			OnDisappearing();
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
		}

		/// <summary>
		/// The position argument is unused; only CurrentPage matters. At root the list is reset,
		/// otherwise the stack is popped back, and tabs that are not CustomNavigationPage are
		/// ignored.
		/// </summary>
		public void OnTabReSelected(int position)
		{
			var navStack = CurrentPage as CustomNavigationPage;
			
			if(navStack != null) {
				if(navStack.IsNavigationStackAtRoot()) {
					navStack.TryResetList();
				} else {
					navStack.ResetNavigationStack();
				}
			}
			
		}

		private Page GetMyArticlesPage()
		{
			return new CustomNavigationPage(new MyArticlesPage());
		}

		private Page GetNewsStreamPage()
		{
			var stream = new Section(SectionType.Flow, "ΡΟΗ ΕΙΔΗΣΕΩΝ", typeof(StreamPage));
			var flowPage = new CustomNavigationPage(Section.CreatePageInstanceOfSection(stream));
			flowPage.SetIcon(this, null);
			return flowPage;
		}

		private Page GetNewspaperPage()
		{
			var section = new Section(SectionType.Newspapers, "ΠΡΩΤΟΣΕΛΙΔΑ", typeof(NewspaperSectionPage));
			// Built by reflection, so section.PageType needs a public constructor taking a
			// Section, or Activator throws.
			var nPage = new CustomNavigationPage((Page)Activator.CreateInstance(section.PageType, section));
			nPage.SetIcon(this, null);
			return nPage;
		}

		private Page GetRadioPage()
		{
			return new CustomNavigationPage(new RadioPage());
		}

		protected override void OnCurrentPageChanged()
		{
			base.OnCurrentPageChanged();
			GoogleAnalyticsManager.Shared.Track_App_Page(CurrentPage.Title);
		}

		/// <summary>
		/// CanExecute is always true; Execute puts the logo icon on the wrapped page, while
		/// HideLogoCommand clears it with null.
		/// </summary>
		private class ShowLogoCommand : System.Windows.Input.ICommand
		{
			CustomNavigationPage page;
			public event EventHandler CanExecuteChanged;

			public ShowLogoCommand(CustomNavigationPage page)
			{
				this.page = page;
			}

			public bool CanExecute(object parameter)
			{
				return true;
			}

			public void Execute(object parameter)
			{
				page.SetIcon(page, "lorrotra_logo.png");
			}
		}

		private class HideLogoCommand : System.Windows.Input.ICommand
		{
			CustomNavigationPage page;
			public event EventHandler CanExecuteChanged;

			public HideLogoCommand(CustomNavigationPage page)
			{
				this.page = page;
			}

			public bool CanExecute(object parameter)
			{
				return true;
			}

			public void Execute(object parameter)
			{
				page.SetIcon(page, null);
			}
		}
	}
}
