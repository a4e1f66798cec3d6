using Xamarin.Forms;
using Newtonsoft.Json;
using Plugin.Share;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using FFImageLoading.Forms;
using Lorrotra.Widgets;

namespace Lorrotra
{
	public partial class MainSectionPage : SectionContentPage
	{
		/// <summary>
		/// Builds the row template for the political backstage promo: a 50-unit gap holding a
		/// separator, a coloured title block placed below the gap, and a tappable banner image.
		/// </summary>
		private DataTemplate CreatePoliticalBackstageArticleTemplate ()
		{
			return new DataTemplate (() => {
				var layout = new RelativeLayout ();

				var topGap = new StackLayout {
					Orientation = StackOrientation.Vertical,
					HeightRequest = 50,
					HorizontalOptions = LayoutOptions.FillAndExpand
				};
				// A StyleId is only assigned when none is set, so an existing one is kept.
				if (topGap.StyleId == null)
					topGap.StyleId = "politicalBackstageArticleTopGap";

				// The 47 top margin plus the 3 height fills the 50-unit gap, which puts the
				// separator at the bottom of the gap.
				var separator = new BoxView {
					HeightRequest = 3,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Margin = new Thickness (0, 47, 0, 0),
					BackgroundColor = (Color)GetStaticResource ("articlePoliticalBackstageSeparatorColor")
				};
				topGap.Children.Add (separator);

				layout.Children.Add (topGap,
					widthConstraint: Constraint.RelativeToParent (parent => parent.Width));

				var titleContainer = new StackLayout {
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness (24, 45, 24, 24),
					BackgroundColor = (Color)GetStaticResource ("articlePoliticalBackstageBackgroundColor")
				};

				var titleLabel = new CustomLabel {
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = (double)GetStaticResource ("textHeadlineLargeSize"),
					FontFamily = (string)GetStaticResource ("fontOpenSansRegular"),
					TextColor = (Color)GetStaticResource ("textPrimaryDarkColor")
				};
				titleLabel.SetBinding (Label.TextProperty, new Binding ("Entry.MobileOrNormalTitle",
					converter: (IValueConverter)GetStaticResource ("QuoteStringConverter")));
				titleContainer.Children.Add (titleLabel);

				// The block starts at the gap's height, so it begins just under the separator.
				layout.Children.Add (titleContainer,
					Constraint.RelativeToView (topGap, (parent, view) => view.X),
					Constraint.RelativeToView (topGap, (parent, view) => view.Height),
					Constraint.RelativeToParent (parent => parent.Width));

				var imageContainer = new StackLayout {
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.CenterAndExpand
				};
				var tapGesture = new TapGestureRecognizer ();
				tapGesture.Tapped += Handle_PoliticalBackstageImageTapped;
				imageContainer.GestureRecognizers.Add (tapGesture);

				var image = new CachedImage {
					HeightRequest = 100,
					Source = ImageSource.FromFile ("political_backstage.png"),
					Aspect = Aspect.AspectFit
				};
				imageContainer.Children.Add (image);

				// The image container is pinned to the parent's origin, which is also where the
				// gap sits, so the banner is drawn over the gap.
				layout.Children.Add (imageContainer,
					Constraint.RelativeToParent (parent => parent.X),
					Constraint.RelativeToParent (parent => parent.Y),
					Constraint.RelativeToParent (parent => parent.Width));

				return new TransparentBackgroundViewCell {
					View = layout
				};
			});
		}

		/// <summary>
		/// Looks in the page's resources first and then in the application's; returns null when the
		/// key is found in neither.
		/// </summary>
		private object GetStaticResource (string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value;
			return null;
		}
	}
}
