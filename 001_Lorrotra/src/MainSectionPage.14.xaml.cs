using Xamarin.Forms;
using FFImageLoading.Forms;
using Lorrotra.DataModel;
using Lorrotra.Widgets;

namespace Lorrotra
{
	public partial class MainSectionPage : SectionContentPage
	{
		internal DataTemplate CreateArticleCellTemplate()
		{
			// The factory runs once per created cell, so every row gets its own views and
			// bindings; nothing here may be shared between rows.
			return new DataTemplate(() =>
			{
				var separator = new BoxView
				{
					HeightRequest = 1d,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Margin = new Thickness(0d, 0d, 0d, 16d),
					BackgroundColor = (Color)LookupResource("articleTopSeparatorColor")
				};

				var image = new CachedImage
				{
					WidthRequest = 130d,
					HeightRequest = 120d,
					VerticalOptions = LayoutOptions.Start,
					DownsampleHeight = 120d,
					LoadingPlaceholder = "article_image_placeholder",
					ErrorPlaceholder = "article_image_placeholder",
					Aspect = Aspect.AspectFill,
					Margin = new Thickness(0d, 0d, 12d, 0d)
				};
				// Bindings resolve against each row's item, so the paths assume it exposes Entry,
				// SuperTitle and HasSuperTitle.
				image.SetBinding(CachedImage.SourceProperty, new Binding("Entry.ImageUrlSD"));

				var superTitleLabel = new Label
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = (double)LookupResource("textBodySize"),
					FontFamily = (string)LookupResource("fontOpenSansBold"),
					TextColor = (Color)LookupResource("textPrimaryLightColor")
				};
				superTitleLabel.SetBinding(Label.TextProperty, new Binding("SuperTitle", converter: (IValueConverter)LookupResource("CapitalizeStringConverter")));

				var superTitleLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Start,
					Padding = new Thickness(4d),
					Margin = new Thickness(0d, 8d, 0d, 0d),
					BackgroundColor = (Color)LookupResource("accentColor")
				};
				// When HasSuperTitle is false the whole highlighted box, padding and margin
				// included, drops out of the layout.
				superTitleLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSuperTitle"));
				superTitleLayout.Children.Add(superTitleLabel);

				var titleLabel = new CustomLabel
				{
					FontSize = 18d,
					TextColor = (Color)LookupResource("textPrimaryDarkColor"),
					FontFamily = (string)LookupResource("fontOpenSansExtraBold")
				};
				titleLabel.SetBinding(Label.TextProperty, new Binding("Entry.MobileOrNormalTitle"));
				// Set through the bindable property after construction; a factor below 1 tightens
				// the headline's lines.
				titleLabel.SetValue(CustomLabel.LineHeightFactorProperty, 0.9f);

				var dateLabel = new Label
				{
					FontSize = 13d,
					TextColor = (Color)LookupResource("textSecondaryColor"),
					FontFamily = (string)LookupResource("fontRobotoSlabRegular")
				};
				dateLabel.SetBinding(Label.TextProperty, new Binding("Entry.PublishedDateTime", converter: (IValueConverter)LookupResource("CapitalizeStringConverter")));

				var textLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(0d, -6d, 0d, 0d)
				};
				textLayout.Children.Add(superTitleLayout);
				textLayout.Children.Add(titleLabel);
				textLayout.Children.Add(dateLabel);

				var contentLayout = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					VerticalOptions = LayoutOptions.FillAndExpand,
					Spacing = 0d
				};
				contentLayout.Children.Add(image);
				contentLayout.Children.Add(textLayout);

				var rootLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(12d, 0d, 12d, 16d),
					Spacing = 0d
				};
				// Separator first, so it sits above the row's content.
				rootLayout.Children.Add(separator);
				rootLayout.Children.Add(contentLayout);

				return new ViewCell { View = rootLayout };
			});
		}

		/// <summary>
		/// Page resources win over application resources. A missing key returns null, and the casts
		/// to Color or double in the template then throw, so every key used above must exist in one
		/// of the two dictionaries.
		/// </summary>
		private object LookupResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
