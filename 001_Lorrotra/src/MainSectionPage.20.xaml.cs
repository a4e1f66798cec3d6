using Lorrotra.Models;
using Xamarin.Forms;

namespace Lorrotra {
    public partial class MainSectionPage : SectionContentPage {
        /// <summary>
        /// Both templates build a fresh view for each cell; the empty one requests a height of 1 so
        /// a row with nothing to show takes almost no space.
        /// </summary>
        DataTemplate LoadBannerAdTemplate () {
            return new DataTemplate (() => new ViewCell { View = new Widgets.BannerAd () });
        }

        DataTemplate LoadEmptyTemplate () {
            return new DataTemplate (() => new ViewCell { View = new StackLayout { HeightRequest = 1 } });
        }
    }
}
