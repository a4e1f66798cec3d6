using FFImageLoading.Forms;
using Lorrotra.Models;
using Lorrotra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
    public partial class MainSectionPage : SectionContentPage
    {
        private static ViewCell CreateImageCell()
        {
            var placeholderConverter = new FFImageLoading.Forms.ImageSourceConverter();

            // DownsampleHeight equals HeightRequest, so each picture is decoded at the 250-unit
            // display height instead of full size; AspectFill then crops it to fill the cell.
            var image = new CachedImage
            {
                HeightRequest = 250d,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                DownsampleHeight = 250d,
                LoadingPlaceholder = (ImageSource)placeholderConverter.ConvertFromInvariantString("article_image_placeholder"),
                ErrorPlaceholder = (ImageSource)placeholderConverter.ConvertFromInvariantString("article_image_placeholder"),
                Aspect = Aspect.AspectFill
            };
            // Resolved against each row's binding context, so every list item needs an Entry with
            // ImageUrlSdMobile.
            image.SetBinding(CachedImage.SourceProperty, new Binding("Entry.ImageUrlSdMobile"));

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(16d)
            };
            layout.Children.Add(image);

            return new ViewCell { View = layout };
        }
    }
}
