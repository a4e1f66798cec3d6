using Lorrotra.Entities;
using Lorrotra.Utility;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XamarinTabs;

namespace Lorrotra
{
    public partial class MainSectionPage : SectionContentPage
    {
		public MainSectionPage():base()
		{
			__InitComponentRuntime();
		}

		private void __InitComponentRuntime()
		{
			// Must run before the FindByName calls, which only find elements once the XAML has
			// been loaded.
			this.LoadFromXaml(typeof(MainSectionPage));
			BreakingNews = this.FindByName<BreakingNewsWidget>("BreakingNews");
			ArticleListView = this.FindByName<AdEnabledListView>("ArticleListView");
			NoInternetView = this.FindByName<NoInternetView>("NoInternetView");
		}

		/// <summary>
		/// Builds the date header row: a centred date over a 90-wide, 2-high accent bar, with 16
		/// padding on each side and the cell disabled so the row cannot be selected.
		/// </summary>
		private DataTemplate CreateDateHeaderTemplate()
		{
			return new DataTemplate(() =>
			{
				var cell = new ViewCell
				{
					IsEnabled = false
				};

				var layout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(16),
					Spacing = 0
				};

				var dateLabel = new Label
				{
					FontSize = 13,
					TextColor = (Color)FindResource("textPrimaryDarkColor"),
					FontFamily = (string)FindResource("fontOpenSansRegular"),
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					Margin = new Thickness(0, 0, 0, 8)
				};
				dateLabel.SetBinding(Label.TextProperty, new Binding("DateString"));
				layout.Children.Add(dateLabel);

				var underline = new BoxView
				{
					HeightRequest = 2,
					WidthRequest = 90,
					HorizontalOptions = LayoutOptions.Center,
					BackgroundColor = (Color)FindResource("accentColor")
				};
				layout.Children.Add(underline);

				cell.View = layout;
				return cell;
			});
		}

		private object FindResource(string key)
		{
			object value;
			// Looks up the page's own resources first, so a key defined on the page overrides the
			// application-wide one.
			if (Resources != null && Resources.TryGetValue(key, out value))
			{
				return value;
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}
			// A missing key returns null, and the casts to Color in the template then throw when
			// the cell is created.
			return null;
		}
    }
}
