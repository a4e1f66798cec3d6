using Xamarin.Forms;
using FFImageLoading.Forms;
using Lorrotra.Widgets;
using Lorrotra.Utility;

namespace Lorrotra
{
	public partial class MainSectionPage : SectionContentPage
	{
		public MainSectionPage ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Each call to the factory builds a fresh view tree, so rows never share views; bindings
		/// resolve against the row's item, which must expose an Entry property.
		/// </summary>
		protected override DataTemplate LoadDataTemplate ()
		{
			// Resources are looked up when each row is built, so every key used below must be in
			// the page's resources by then, or the lookup throws.
			return new DataTemplate (() => {
				StackLayout mainStackLayout = new StackLayout { 
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					BackgroundColor = (Color)Resources["articleOpinionBackgroundColor"]
				};

				BoxView topSeparator = new BoxView {
					HeightRequest = 1,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					BackgroundColor = (Color)Resources["articleOpinionTopSeparatorColor"],
					Margin = new Thickness (0)
				};

				mainStackLayout.Children.Add (topSeparator);

				StackLayout commentStackLayout = new StackLayout { 
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(24, 20, 16, 20),
				};

				CachedImage authorPhotoImage = new CachedImage {
					Aspect = Aspect.AspectFit,
					WidthRequest = 100,
					HeightRequest = 100,
					DownsampleHeight = 100,
					VerticalOptions = LayoutOptions.Start,
					Margin = new Thickness (0, 0, 20, 0)
				};
				authorPhotoImage.SetBinding (CachedImage.SourceProperty, "Entry.AuthorImageUrl" );
				// The circle crop is applied after loading and downsampling, so a non-square photo
				// is fitted inside the 100x100 box before being cut round.
				authorPhotoImage.Transformations.Add (new FFImageLoading.Transformations.CircleTransformation ());
				commentStackLayout.Children.Add (authorPhotoImage);

				StackLayout detailsStackLayout = new StackLayout {
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};

				Label author = new Label {
					FontSize = 16,
					FontFamily = (string)Resources ["fontRobotoSlabBold"],
					TextColor = (Color)Resources["accentColor"]
				};

				// A failed "as" cast hands null to SetBinding, and the name then shows unconverted
				// rather than throwing.
				author.SetBinding(Label.TextProperty, "Entry.Author", converter: (Resources["CapitalizeStringConverter"] as CapitalizeStringConverter));

				detailsStackLayout.Children.Add (author);

				BoxView middleSeparator = new BoxView {
					HeightRequest = 2,
					WidthRequest = 25,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Start,
					BackgroundColor = (Color)Resources["articleOpinionMiddleSeparatorColor"],
					Margin = new Thickness (0)
				};

				detailsStackLayout.Children.Add (middleSeparator);

				CustomLabel mobileOrNormalTitle = new CustomLabel {
					FontSize = 20,
					FontFamily = (string)Resources ["fontOpenSansItalic"],
					TextColor = (Color)Resources["articleOpinionCommentColor"]
				};

				mobileOrNormalTitle.SetBinding(Label.TextProperty, "Entry.MobileOrNormalTitle", converter: (Resources["QuoteStringConverter"] as QuoteStringConverter));

				detailsStackLayout.Children.Add (mobileOrNormalTitle);

				commentStackLayout.Children.Add (detailsStackLayout);

				mainStackLayout.Children.Add (commentStackLayout);

				// Only the outer stack becomes the cell's view; the separator sits above the
				// padded content row.
				ViewCell cell = new ViewCell {
					View = mainStackLayout
				};

				return cell;
			});
		}
	}
}
