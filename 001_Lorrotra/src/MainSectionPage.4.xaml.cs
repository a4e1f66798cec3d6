using System.Collections.Generic;
using Lorrotra.Enum;
using Lorrotra.Pages.Article_List.Channel;
using Lorrotra.Pages.Article_List.Video;
using Lorrotra.Services;
using Lorrotra.Widgets;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace Lorrotra
{
	public partial class MainSectionPage : SectionContentPage
	{
		private DataTemplate CreateSectionHeaderTemplate()
		{
			// This factory runs once per header cell, so every resource lookup repeats for each
			// section shown.
			return new DataTemplate(() =>
			{
				var accentLine = new BoxView
				{
					HeightRequest = 3,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Margin = new Thickness(0, 0, 0, 8),
					BackgroundColor = (Color)FindStaticResource("accentColor")
				};

				var titleLabel = new CustomLabel
				{
					VerticalOptions = LayoutOptions.CenterAndExpand,
					FontSize = 19,
					TextColor = (Color)FindStaticResource("textPrimaryDarkColor"),
					FontFamily = (string)FindStaticResource("fontRobotoSlabRegular"),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.Start
				};
				// Resolved against each header's binding context, which must expose a Section with
				// a Title.
				titleLabel.SetBinding(Label.TextProperty, "Section.Title");

				var headerContent = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Padding = new Thickness(12, 8, 12, 0),
					Spacing = 0
				};
				headerContent.Children.Add(accentLine);
				headerContent.Children.Add(titleLabel);

				var headerContainer = new StackLayout
				{
					Padding = new Thickness(0, 24, 0, 6)
				};
				headerContainer.Children.Add(headerContent);

				return new ViewCell
				{
					View = headerContainer
				};
			});
		}

		private object FindStaticResource(string key)
		{
			object value;
			// Page resources win over application resources with the same key. A key found in
			// neither throws here instead of returning null, so the casts in the header template
			// never receive a missing value.
			if (Resources != null && Resources.TryGetValue(key, out value))
			{
				return value;
			}
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
			{
				return value;
			}
			throw new KeyNotFoundException("StaticResource not found for key " + key);
		}
	}
}
