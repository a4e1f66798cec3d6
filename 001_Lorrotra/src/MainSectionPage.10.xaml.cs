using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
	public partial class MainSectionPage : SectionContentPage
	{
		DataTemplate LoadDataTemplate() 
		{
			// The factory runs once per cell the list creates, so every row builds its own view
			// tree and resolves each resource key again; a missing key throws here, when a row is
			// realised.
			return new DataTemplate(() => {
				ViewCell viewCell = new ViewCell();

				#region StackLayout
				StackLayout mainStackLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					BackgroundColor = (Color)App.Current.Resources["articlePrimaryBackgroundColor"],
					Padding = new Thickness(16),
					Spacing = 0,
					VerticalOptions = LayoutOptions.FillAndExpand
				};

				#region CachedImage
				// DownsampleHeight matches HeightRequest so the decoded bitmap is no taller than
				// the 230 units it is drawn in; change both together.
				CachedImage bannerImage = new FFImageLoading.Forms.CachedImage
				{
					HeightRequest = 230,
					DownsampleHeight = 230,
					VerticalOptions = LayoutOptions.Center,
					LoadingPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("article_image_placeholder"),
					ErrorPlaceholder = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("article_image_placeholder"),
					Aspect = Aspect.AspectFill
				};
				// Paths with a dot resolve through nested properties of the row's binding context,
				// so each row item needs an Entry with these members.
				bannerImage.SetBinding(CachedImage.SourceProperty, new Binding("Entry.ImageUrlSdMobile"));
				mainStackLayout.Children.Add(bannerImage);
				#endregion

				StackLayout innerStackLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Padding = new Thickness(16, 8, 16, 16),
					VerticalOptions = LayoutOptions.FillAndExpand
				};

				#region Header
				Label labelSectionHeader = new Label
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = 120,
					TextColor = (Color)App.Current.Resources["accentColor"],
				};
				// The converter is read from application resources when the template runs, so
				// CapitalizeStringConverter must be registered before the list shows rows.
				labelSectionHeader.SetBinding(Label.TextProperty, new Binding("Header", converter: (IValueConverter)App.Current.Resources["CapitalizeStringConverter"]));
				innerStackLayout.Children.Add(labelSectionHeader);
				#endregion

				#region Title
				Label labelTitle = new Widgets.CustomLabel
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Margin = new Thickness(0, 0, 0, 8),
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = 120,
					FontAttributes = FontAttributes.Bold,
					TextColor = (Color)App.Current.Resources["textPrimaryDarkColor"],
				};
				labelTitle.SetBinding(Label.TextProperty, new Binding("Entry.MobileOrNormalTitle"));
				innerStackLayout.Children.Add(labelTitle);
				#endregion

				#region Divider
				BoxView boxView = new BoxView
				{
					HeightRequest = 2,
					WidthRequest = 80,
					HorizontalOptions = LayoutOptions.Center,
					Margin = new Thickness(0, 0, 0, 16),
					BackgroundColor = (Color)App.Current.Resources["accentColor"]
				};
				innerStackLayout.Children.Add(boxView);
				#endregion

				#region Summary
				Label labelSummary = new Widgets.CustomLabel
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = (double)App.Current.Resources["textSubTitleSize"],
					TextColor = (Color)App.Current.Resources["textPrimaryDarkColor"],
				};
				labelSummary.SetBinding(Label.TextProperty, new Binding("Entry.Summary"));
				innerStackLayout.Children.Add(labelSummary);
				#endregion

				// The inner layout is added after its children, so its position below the banner
				// comes from this call, not from when it was created.
				mainStackLayout.Children.Add(innerStackLayout);
				#endregion

				viewCell.View = mainStackLayout;

				return viewCell;
			});
		}
	}
}
