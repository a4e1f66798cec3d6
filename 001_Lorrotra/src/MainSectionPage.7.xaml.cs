using System;

using Xamarin.Forms;

namespace Lorrotra
{
	public partial class MainSectionPage : SectionContentPage
	{
		/// <summary>
		/// Builds the row template for the section list; every row is a title, a summary and an
		/// arrow, stacked and centred.
		/// </summary>
		DataTemplate LoadDataTemplate()
		{
			// The factory runs once per created cell, so each row gets its own labels and image.
			DataTemplate item = new DataTemplate(() =>
			{
				StackLayout layout = new StackLayout { Orientation = StackOrientation.Vertical, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(16, 4, 16, 24) };

				var topicTitle = new Widgets.CustomLabel { HorizontalTextAlignment = TextAlignment.Center };
				// Resources is read when a cell is built, so the converter, fonts and colours must
				// be in the page's resources by then.
				topicTitle.SetBinding(Label.TextProperty, new Binding("Entry.MobileOrNormalTitle", converter: Resources["CapitalizeStringConverter"] as IValueConverter));
				topicTitle.FontSize = 40;
				topicTitle.FontFamily = Resources["fontOpenSansExtraBold"] as String;
				topicTitle.TextColor = (Color)Resources["textPrimaryDarkColor"];
				// A factor below 1 packs the wrapped lines of the 40-point title closer together.
				topicTitle.LineHeightFactor = 0.7f;
				topicTitle.Margin = new Thickness(0, 0, 0, 10);
				layout.Children.Add(topicTitle);
				var summary = new Widgets.CustomLabel { HorizontalTextAlignment = TextAlignment.Center };
				summary.SetBinding(Label.TextProperty, new Binding("Entry.Summary"));
				summary.FontSize = 15;
				summary.FontFamily = Resources["fontRobotoSlabBold"] as String;
				summary.TextColor = (Color)Resources["textPrimaryDarkColor"];
				summary.LineHeightFactor = 1;
				summary.Margin = new Thickness(0, 0, 0, 10);
				layout.Children.Add(summary);

				var arrow = new FFImageLoading.Forms.CachedImage()
				{
					HeightRequest = 26,
					WidthRequest = 26,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Source = "article_arrow.png",
					Aspect = Aspect.AspectFill,
				};

				layout.Children.Add(arrow);

				return new ViewCell { View = layout };
			});
			return item;
		}
	}
}
