using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorrotra.Models;

namespace Lorrotra
{    
    public partial class MainSectionPage : SectionContentPage
    {
        public string IntersitialAdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        public MainSectionPage(Section section) : base(section)
        {
            InitializeComponent();
            InitializeViews(ArticleListView, NoInternetView, BreakingNews);
        }

        public async void OnAdvertorialArticleTapped(object sender, EventArgs args)
        {
            // Only a tap whose parameter is an advertorial list item goes on; any other tap is
            // ignored.
            if (!(args is TappedEventArgs tappedEventArgs && tappedEventArgs.Parameter is MainSectionAdvertorialArticleListItem advertorialItem))
                return;

            var carouselPage = new ArticleCarouselPage();
            HideToolbarItems();
            var audioFiles = Context.ArticleList;
            if (audioFiles == null)
                return;
            var observableFiles = FilterOutNonArticleItems(audioFiles.ToList());
            var carouselItemSource = InsertAdsToCarouselItemSource(carouselPage as AdIdentifiable, observableFiles);

            // Matches by entry id against the advertorial's first entry, so this is null when that
            // entry is not among the filtered carousel items.
            var selectedListItem = carouselItemSource.FirstOrDefault(arg => arg is ArticleListItem item && item.Entry.Id == advertorialItem.FirstEntry.Id);

            var advertorialAction   = HandleAdvertorialArticleTapped(advertorialItem.FirstEntry);

            // Only OpenInCarousel reaches the carousel setup below; every other action returns
            // here.
            switch (advertorialAction)
            {
                case AdvertorialOpenAction.OpenInCarousel:
                    // The page is pushed before its items are assigned, so the steps below fill an
                    // already visible carousel.
                    Navigation.PushAsync(carouselPage);
                    break;
                case AdvertorialOpenAction.OpenInNewWebViewPage:
                    OpenInNewWebViewPage(new Uri(advertorialItem.FirstEntry.ArticleDesktopUrl));
                    return;
                case AdvertorialOpenAction.OpenInSystemBrowser:
                    try
                    {
                        Device.OpenUri(new Uri(advertorialItem.FirstEntry.ArticleDesktopUrl));
                    }
                    catch (Exception) { }
                    return;
                case AdvertorialOpenAction.NoAction:
                    return;
            }

            if (selectedListItem == null)
                return;

            var selectedIndex       = carouselItemSource.IndexOf(selectedListItem);
            carouselPage.BindingContext = new ObservableCollection<BaseListItem>(carouselItemSource);

            // ItemsSource and BindingContext refer to the same collection instance.
            carouselPage.ItemsSource = carouselPage.BindingContext as ObservableCollection<BaseListItem>;
            // An index outside the carousel's children clears the list selection and leaves the
            // carousel on its default page.
            if (selectedIndex < 0 || selectedIndex > carouselPage.Children.Count)
            {
                ArticleListView.SelectedItem = null;
                return;
            }

            var selectedItemId  = (selectedListItem as ArticleListItem)?.Entry.Id;
            var selectedPage    = carouselPage.Children.FirstOrDefault(arg => (arg.BindingContext as ArticleListItem)?.Entry.Id == selectedItemId);
            var curEntId        = ((carouselPage.CurrentPage.BindingContext as ArticleListItem)).Entry.Id;
            var selectedEntId   = ((selectedPage.BindingContext as ArticleListItem)).Entry.Id;
            // CurrentPage is set only when it differs from the tapped entry.
            if (curEntId != selectedEntId)
                carouselPage.CurrentPage = selectedPage;

            if (carouselPage is ArticleCarouselPage page)
                page.CarouselLoadingCompleted = true;

            // Runs after the page is positioned, so the item marked as read is the one being
            // shown.
            if (carouselPage is LoadedItemIdentifiable LI)
            {
                var listItemId = LI.CurrentItemId;
                if (listItemId != null) 
                    StorageManager.Shared.AddToReadArticles(listItemId);
            }

            // Hidden again once the carousel is set up, as well as before the push.
            HideToolbarItems();
            HideToolbarLogo();
        }

        void Handle_PoliticalBackstageImageTapped(object sender, EventArgs e)
        {
            // Opens the political background section.
            var section = Section.GetSection(SectionType.PoliticalBackground);
            OpenSection(section);
        }
    }
}
