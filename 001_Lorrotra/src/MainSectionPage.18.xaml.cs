using Lorrotra.Utility;
using Xamarin.Forms;

namespace Lorrotra
{
    public partial class MainSectionPage : SectionContentPage
    {
        private static DataTemplate CreateInnerCarouselTemplate()
        {
            // The factory runs once for each cell the list creates, so every item gets its own
            // frame, layout and label, and the style resources are looked up again each time.
            DataTemplate InnerCarouselTemplate = new DataTemplate(() => {
                var frame = new Frame() { 
                        VerticalOptions = LayoutOptions.CenterAndExpand, 
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        HasShadow = false,
                        CornerRadius = 0,
                        OutlineColor = StyleUtility.GetResource<Color>("textSecondaryColor"),
                        Padding = 15,
                        IsClippedToBounds = true
                    };

                var layout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Padding = 16
                };

                var label = new Widgets.CustomLabel { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center };
                // "Title" is resolved against each item set as the cell's binding context, so
                // items without that property show no text.
                label.SetBinding(Label.TextProperty, new Binding("Title")); 
                label.FontFamily = StyleUtility.GetResource<string>("fontRobotoSlabLight");
                label.TextColor = StyleUtility.GetResource<Color>("textSecondaryColor");

                frame.Content = label;


                layout.Children.Add(frame);
                // The view is wrapped in a ViewCell because list controls take cells, not bare
                // views.
                return new ViewCell
                {
                    View = layout
                };
            });

            return InnerCarouselTemplate;
        }
    }
}
