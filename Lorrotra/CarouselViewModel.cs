/*
 * Keeps a window of carousel pages loaded around the current one, and removes items (mostly ads)
 * from the carousel's ObservableCollection item source. A removal at or after the current page
 * happens at once. A removal before it is recorded in a shared set of indexes and applied later by
 * RemovePagesMarkedForRemoval, which ManageLoadedPages runs first on every call. The code treats
 * an index in Children and the same index in the item source as the same item.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Lorrotra.Models;

namespace Lorrotra
{
    public class CarouselViewModel
    {
        /// <summary>
        /// Child indexes waiting for removal. MarkForRemoval and MarkAdForRemoval fill it and
        /// RemovePagesMarkedForRemoval drains it; the indexes are plain positions, not tied to any
        /// one carousel.
        /// </summary>
        HashSet<int> MarkedForRemoval = new HashSet<int>();

        public CarouselViewModel()
        {

        }

        /// <summary>
        /// The window starts three pages before the current index and holds six indexes, so with
        /// the current page at 5 it covers 2 through 7. If currentPage is not found, IndexOf gives
        /// -1 and the window is -4 to 1, clipped to pages 0 and 1.
        /// </summary>
        public void ManageLoadedPages(CarouselPage carousel, ContentPage currentPage)
        {
            RemovePagesMarkedForRemoval(carousel);

            int pageIndex = carousel.Children.IndexOf(currentPage);
            int pageCount = 3;
            IEnumerable<int> Range = Enumerable.Range(pageIndex - pageCount, pageCount * 2);
            List<ArticlePage> pagesToKeep = new List<ArticlePage>();
            foreach (int pageNumber in Range)
            {
                if (pageNumber >= 0 && pageNumber <= carousel.Children.Count-1)
                {

                    var page = carousel.Children[pageNumber] as ArticlePage;
                    page.InitializeElementsIfNeeded();

                    // Ad pages get their ad view once and lose every toolbar item. Article pages
                    // get their web view once, with true while an ArticleCarouselPage has not yet
                    // set CarouselLoadingCompleted, and false otherwise or for any other carousel.
                    if (page.BindingContext is AdListItem)
                    {
                        if (!page.IsAdPageViewLoaded)
                        {
                            page.SetAdPageView();
                        }
                        while (page.ToolbarItems.Count() > 0)
                        {
                            page.ToolbarItems.RemoveAt(0);
                        }
                    }
                    else
                    {
                        if (!page.IsArticleWebViewLoaded)
                        {
                            var articleCarousel = carousel as ArticleCarouselPage;

                            if (articleCarousel != null && !articleCarousel.CarouselLoadingCompleted)
                            {
                                page.SetupArticleWebView(true);
                            }
                            else
                            {
                                page.SetupArticleWebView(false);
                            }

                            page.SetupLoaderAsync();
                        }
                    }

                    pagesToKeep.Add(page);
                }
            }
            // Every initialized page has its font popup hidden, and each one outside the window
            // has its children removed.
            foreach (ArticlePage page in carousel.Children)
            {
                if (page.IsInitialized)
                {
                    page.fontPopup?.Hide();

                    if (!pagesToKeep.Contains(page))
                    {
                        page.RemovePageChildren();
                    }
                }
            }
        }

        /// <summary>
        /// Removing an item before the current page would shift the current page's index, so such
        /// pages are only recorded. Nothing happens unless ItemsSource is an
        /// ObservableCollection&lt;BaseListItem&gt;.
        /// </summary>
        public void MarkForRemoval(CarouselPage carousel, ContentPage page)
        {
            var itemSource = carousel.ItemsSource as ObservableCollection<BaseListItem>;
            if (itemSource != null)
            {
                int index = carousel.Children.IndexOf(page);
                if (index < carousel.Children.IndexOf(carousel.CurrentPage))
                {
                    MarkedForRemoval.Add(index);
                }
                else
                {
                    itemSource.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Every AdListItem whose Id equals the ad view's AdUnitId is handled in one pass, so
        /// several items sharing that id are all removed or marked.
        /// </summary>
        public void MarkAdForRemoval(CarouselPage carousel, AdView ad)
        {
            var itemSource = carousel.ItemsSource as ObservableCollection<BaseListItem>;
            if (itemSource != null)
            {
                string adId = ad.AdUnitId;
                for (int i = 0; i < itemSource.Count; i++)
                {
                    var adItem = itemSource[i] as AdListItem;
                    if (adItem != null && adItem.Id == adId)
                    {
                        // After a RemoveAt the item that followed moves into index i, so i is
                        // stepped back to check it too.
                        if (i < carousel.Children.IndexOf(carousel.CurrentPage))
                        {
                            MarkedForRemoval.Add(i);
                        }
                        else
                        {
                            itemSource.RemoveAt(i--);
                        }
                    }
                }
            }
        }

        public void RemovePagesMarkedForRemoval(CarouselPage carousel)
        {
            var itemSource = carousel.ItemsSource as ObservableCollection<BaseListItem>;
            if (itemSource != null)
            {
                // Highest first, so a removal never moves a page still to be removed; indexes
                // not after the current page stay marked for a later call.
                foreach (int index in MarkedForRemoval.OrderByDescending(i => i).ToList())
                {
                    // ToList above takes a copy, so removing from the set inside the loop does not
                    // disturb the enumeration. Removing an index after the current page leaves the
                    // current page's index unchanged.
                    if (index > carousel.Children.IndexOf(carousel.CurrentPage))
                    {
                        itemSource.RemoveAt(index);
                        MarkedForRemoval.Remove(index);
                    }
                }
            }
        }
    }
}
