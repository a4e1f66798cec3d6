/*
 * Shows one section's article list, bound to a SectionViewModel, and routes taps on its rows.
 * InitializeViews must be called with the list and no-internet views before any refresh or
 * visibility update, since it stores them and starts the first load through BeginRefresh and
 * Handle_Refreshing. Tapped articles open in an ArticleCarouselPage, whose items are the list
 * filtered to non-advertorial articles with ads inserted. Advertorials open in the system browser,
 * and header or footer rows open another section. Toolbar items and the logo are hidden when a
 * page is pushed and shown again by OnAppearing, through commands set by the page's owner.
 */
using Plugin.GoogleAnalytics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using System.Linq;
using System.Windows.Input;
using Lorrotra.Widgets;
using Lorrotra.Models;
using System.Threading.Tasks;
using Lorrotra.ViewModels;

namespace Lorrotra
{
    public class SectionContentPage : SectionPageRenderer
    {
        /// <summary>
        /// Null when BindingContext is not an IArticleListViewModel. The constructor sets a
        /// SectionViewModel, which UpdateArticleListVisibility casts to directly.
        /// </summary>
        public IArticleListViewModel Context
        {
            get { return BindingContext as IArticleListViewModel; }
        }

        /// <summary>
        /// Each helper below runs its command only when it is non-null and CanExecute is true, so
        /// an unset command does nothing.
        /// </summary>
        public ICommand ShowParentToolbarItemsCommand { get; set; }
        public ICommand HideParentToolbarItemsCommand { get; set; }

        public ICommand ShowToolbarLogoCommand { get; set; }
        public ICommand HideToolbarLogoCommand { get; set; }

        public Command DisplaySectionCommand { get; set; }

        protected string SectionTitle;
        /// <summary>
        /// Set for the length of a refresh, so a second Refreshing event in that time returns at
        /// once.
        /// </summary>
        protected bool isRefreshing;

        /// <summary>
        /// Both stay null until InitializeViews, and UpdateArticleListVisibility uses them without
        /// a null check.
        /// </summary>
        ListView ListView;

        NoInternetView NoInternetView;

        public string IntersitialAdUnitId = "/AD_NETWORK_ID/Lorrotraapp_ROS_fullscreen";

        public SectionContentPage(Section section)
        {
            BindingContext = new Lorrotra.ViewModels.SectionViewModel(section);

            SectionTitle = section.Title;
            Title = SectionTitle;
        }

        /// <summary>
        /// Reapplies the section title and re-shows the toolbar items and logo that
        /// OpenInCarouselPageAsync and the breaking news tap hide before pushing a page.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            Title = SectionTitle;

            if (ShowParentToolbarItemsCommand != null && ShowParentToolbarItemsCommand.CanExecute(null))
                ShowParentToolbarItemsCommand.Execute(null);

            ShowToolbarLogo();
        }

        public void HideToolbarItems()
        {
            if (HideParentToolbarItemsCommand != null && HideParentToolbarItemsCommand.CanExecute(null))
                HideParentToolbarItemsCommand.Execute(null);
        }

        public void ShowToolbarLogo()
        {
            if (ShowToolbarLogoCommand != null && ShowToolbarLogoCommand.CanExecute(null))
            {
                ShowToolbarLogoCommand.Execute(null);
            }
        }

        public void HideToolbarLogo()
        {
            if (HideToolbarLogoCommand != null && HideToolbarLogoCommand.CanExecute(null))
            {
                HideToolbarLogoCommand.Execute(null);
            }
        }

        /// <summary>
        /// Shows exactly one of the two views, chosen by the view model's IsNetworkError.
        /// </summary>
        protected void UpdateArticleListVisibility()
        {
            if ((BindingContext as SectionViewModel).IsNetworkError)
            {
                ListView.IsVisible = false;
                NoInternetView.IsVisible = true;
            }
            else
            {
                ListView.IsVisible = true;
                NoInternetView.IsVisible = false;
            }
        }

        /// <summary>
        /// Animated scroll to the first row; does nothing before InitializeViews or on an empty
        /// list.
        /// </summary>
        public void ResetList()
        {
            if (ListView != null && Context.ArticleList.Count > 0)
            {
                ListView.ScrollTo(Context.ArticleList[0], ScrollToPosition.MakeVisible, true);
            }
        }

        /// <summary>
        /// The Refreshing handler is attached before BeginRefresh, so the first load already runs
        /// through Handle_Refreshing.
        /// </summary>
        public void InitializeViews(ListView listView, NoInternetView noInternetView, BreakingNewsWidget BreakingNews = null)
        {
            ListView = listView;
            NoInternetView = noInternetView;

            // A retry tap starts a pull-to-refresh, which raises Refreshing and reloads through
            // Handle_Refreshing.
            this.NoInternetView.RetryTapped += (s, e) =>
            {
                this.ListView.BeginRefresh();
            };

            listView.ItemSelected += async (sender, e) =>
            {
                await Handle_ListItemSelectedAsync(sender, e);
            };

            listView.ItemAppearing += async (sender, e) =>
            {
                await Handle_ListViewItemAppearing(sender, e);
            };

            listView.IsPullToRefreshEnabled = true;
            listView.Refreshing += Handle_Refreshing;
            listView.BeginRefresh();

            // Each time the list's ItemsSource is replaced, the optional widget is rebound to the
            // shared breaking news article.
            listView.PropertyChanged += (sender, e) =>
            {
                if (BreakingNews != null && e.PropertyName == "ItemsSource")
                {
                    BreakingNews.BindingContext = ArticleManager.Shared.BreakingNewsArticle;
                }
            };

            if (BreakingNews != null)
            {
                BreakingNews.Tapped += Handle_BreakingNewsWidgetTapped;
            }
        }

        /// <summary>
        /// It is async void so it can serve as the Refreshing handler, which also means no caller
        /// can await it. It loads the first page of articles, ends the spinner only when the sender
        /// is a ListView, then updates the widget and visibility. It sends the PullToRefresh
        /// analytics event on every run, including the first load started by InitializeViews.
        /// </summary>
        public virtual async void Handle_Refreshing(object sender, EventArgs e)
        {
            if (isRefreshing) { return; }

            isRefreshing = true;
            
            await Context.LoadInitialArticleList();

            // Each refresh therefore lasts at least one second beyond the load itself.
            await Task.Delay(1000);

            if (sender is ListView)
                (sender as ListView).EndRefresh();

            isRefreshing = false;
            ShowBreakingNewsWidgetIfAvailable();
            UpdateArticleListVisibility();
            GoogleAnalyticsManager.Shared.Track_App_Event(AnalyticsTrackingCategories.Section.Title(), "PullToRefresh", SectionTitle);
        }

        /// <summary>
        /// Only direct children of a StackLayout Content are searched; a widget nested deeper, or
        /// any other Content type, is not reached.
        /// </summary>
        private void ShowBreakingNewsWidgetIfAvailable()
        {
            if (Content is StackLayout)
            {
                foreach (View child in ((StackLayout)Content).Children)
                {
                    if (child is BreakingNewsWidget)
                    {
                        ((BreakingNewsWidget)child).ShowIfAvailable();
                    }
                }
            }
        }

        /// <summary>
        /// The view model decides from the item now on screen whether the next page is due; rows
        /// that are not BaseListItem never trigger loading.
        /// </summary>
        async Task Handle_ListViewItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var item = e.Item as BaseListItem;
            if (item != null && Context.ShouldLoadMoreArticles(item))
            {
                await Context.LoadNextPageAsync();
            }
        }

        /// <summary>
        /// Checks run in order: plain article row, advertorial pair row, then section header and
        /// footer rows. Every path that gets past the null list check ends by clearing
        /// SelectedItem, so the same row can be selected again. A later null selection matches no
        /// branch.
        /// </summary>
        public async Task Handle_ListItemSelectedAsync(object sender, SelectedItemChangedEventArgs e)
        {
            if (sender is ListView)
            {
                var listView = sender as ListView;
                var selectedItem = listView?.SelectedItem as ArticleListItem;

                if (selectedItem != null)
                {
                    // If building or opening the Uri throws, the error is swallowed. Control then
                    // falls through the later checks, none of which match an ArticleListItem, to
                    // the final clear.
                    if (selectedItem.Entry.IsAdvertorial())
                    {
                        try
                        {
                            Device.OpenUri(new Uri(selectedItem.Entry.ArticleUrl));
                            listView.SelectedItem = null;
                            return;
                        }
                        catch(System.Exception)
                        {
                        }
                    }
                    else
                    {
                        await OpenInCarouselPageAsync(listView, selectedItem);
                        listView.SelectedItem = null;
                        return;
                    }
                }

                var selectedAdvertorialListItem = listView.SelectedItem as MainSectionAdvertorialArticleListItem;
                if (selectedAdvertorialListItem != null)
                {
                    var articleList = Context.ArticleList;
                    // Returns with the selection still set.
                    if (articleList == null)
                    {
                        return;
                    }

                    // In section page the ListItemSelected handler receives
                    // the first entry object, so we have to find the corresponding
                    // entry object for the second entry
                    var firstSubEntry = articleList.FirstOrDefault(arg =>
                    {
                        if (arg is ArticleListItem)
                            return ((ArticleListItem)arg).Entry.Id == selectedAdvertorialListItem.SecondEntry.Id;

                        if (arg is MainSectionAdvertorialArticleListItem)
                            return ((MainSectionAdvertorialArticleListItem)arg).SecondEntry.Id == selectedAdvertorialListItem.SecondEntry.Id;

                        return false;
                    }) as MainSectionAdvertorialArticleListItem;

                    // The lookup returns the first row matching SecondEntry's id. If that row is a
                    // plain ArticleListItem, the cast yields null and the tap ends at the clear
                    // below. Only the pair's SecondEntry is ever opened from here.
                    if (firstSubEntry != null)
                    {
                        // This is a new object, so the carousel has to find it by entry id rather
                        // than by reference.
                        var entry = new ArticleListItem(firstSubEntry.SecondEntry);

                        var openAction = HandleAdvertorialArticleTapped(firstSubEntry.SecondEntry);
                        switch (openAction)
                        {
                            case AdvertorialOpenAction.NoAction:
                                break;

                            case AdvertorialOpenAction.OpenInCarousel:
                                await OpenInCarouselPageAsync(listView, entry);
                                listView.SelectedItem = null;
                                return;

                            case AdvertorialOpenAction.OpenInNewWebViewPage:
                                OpenInNewWebViewPage(new Uri(firstSubEntry.SecondEntry.ArticleDesktopUrl));
                                listView.SelectedItem = null;
                                return;

                            // A bad desktop URL is caught and the tap just clears the selection.
                            case AdvertorialOpenAction.OpenInSystemBrowser:
                                try {
                                    Device.OpenUri(new Uri(firstSubEntry.SecondEntry.ArticleDesktopUrl));
                                    listView.SelectedItem = null;
                                    return;
                                }catch(Exception) {
                                    listView.SelectedItem = null;
                                    return;
                                }
                        }
                    }

                    // no url for this id found, item will not open
                    listView.SelectedItem = null;
                    return;
                }

                // Header, opinion header and opinion footer rows each open their Section. The
                // checks are independent and all fall through to the clear.
                var selectedHeaderListItem = listView.SelectedItem as MainSectionArticleHeaderListItem;
                if (selectedHeaderListItem != null)
                {
                    OpenSection(selectedHeaderListItem.Section);
                }

                var selectedOpinionHeaderListItem = listView.SelectedItem as MainSectionOpinionHeaderListItem;
                if (selectedOpinionHeaderListItem != null)
                {
                    OpenSection(selectedOpinionHeaderListItem.Section);
                }

                var selectedOpinionFooterListItem = listView.SelectedItem as MainSectionOpinionsFooterListItem;
                if (selectedOpinionFooterListItem != null)
                {
                    OpenSection(selectedOpinionFooterListItem.Section);
                }

                listView.SelectedItem = null;
            }
        }

        /// <summary>
        /// Sets IsPolitialBackstage to true on a PoliticalBackgroundSectionPage or for a Top5
        /// entry, and to false otherwise. The carousel's items are the section list filtered by
        /// FilterOutNonArticleItems with ads inserted. They are wrapped in an
        /// ObservableCollection&lt;BaseListItem&gt;, the type the CarouselViewModel removal methods
        /// require.
        /// </summary>
        public async Task OpenInCarouselPageAsync(ListView listView, ArticleListItem item)
        {

            ArticleCarouselPage carousel = new ArticleCarouselPage();
            
            //Hides the top news button if the opened page type is political background
            if(this is PoliticalBackgroundSectionPage)
            {
                item.Entry.IsPolitialBackstage = true;
            }
            else
            {
                if (item.Entry.Group != null && item.Entry.Group == Group.Top5)
                {
                    item.Entry.IsPolitialBackstage = true;
                }
                else
                {
                    item.Entry.IsPolitialBackstage = false;
                }
            }

            HideToolbarItems();



            // PushAsync is not awaited, so the carousel is pushed before it has items and the code
            // below runs while navigation is under way.
            Navigation.PushAsync(carousel);
            var itemSource = Context.ArticleList;
            if (itemSource == null)
            {
                return;
            }

            var initialItems = itemSource.ToList();
            var selectedItems = FilterOutNonArticleItems(initialItems);

            //adding ads in carousel
            var withAdsItemSource = InsertAdsToCarouselItemSource(carousel as AdIdentifiable, selectedItems);

            // Items rebuilt from pair rows are new objects, so a reference lookup gives -1 for
            // them. The fallback then matches the first article with the same entry id.
            int indexOfArticleToDisplay = withAdsItemSource.IndexOf(item);
            if (indexOfArticleToDisplay < 0)
            {
                var matchingItem = withAdsItemSource.FirstOrDefault((arg) => item.Entry.Id == (arg as ArticleListItem)?.Entry.Id);
                indexOfArticleToDisplay = withAdsItemSource.IndexOf(matchingItem);
            }

            carousel.BindingContext = new ObservableCollection<BaseListItem>(withAdsItemSource);
            carousel.ItemsSource = carousel.BindingContext as ObservableCollection<BaseListItem>;

            // With no match, the method returns before choosing a page, marking loading complete
            // or recording the article as read.
            if (indexOfArticleToDisplay < 0 || indexOfArticleToDisplay > carousel.Children.Count)
            {
                listView.SelectedItem = null;
                return;
            }

            string selectedItemId = item.Entry.Id;

            var selectedPage = carousel.Children.FirstOrDefault(arg => (arg.BindingContext as ArticleListItem)?.Entry.Id == selectedItemId);

            // CurrentPage is set only when it does not already show the same entry.
            if ((carousel.CurrentPage.BindingContext as ArticleListItem)?.Entry?.Id != (selectedPage.BindingContext as ArticleListItem)?.Entry?.Id)
            {
                carousel.CurrentPage = selectedPage;
            }

            if (carousel is ArticleCarouselPage)
            {
                var articleCarousel = carousel as ArticleCarouselPage;
                // ManageLoadedPages reads this flag: until it is true, article pages get
                // SetupArticleWebView(true), and afterwards false.
                articleCarousel.CarouselLoadingCompleted = true;
            }

            

            // The carousel's current item id is added to the read articles when it is present.
            if(carousel is LoadedItemIdentifiable)
            {
                var itemId = ((LoadedItemIdentifiable)carousel).CurrentItemId;

                if(itemId != null)
                {
                    StorageManager.Shared.AddToReadArticles(itemId);
                }
            }

            HideToolbarLogo();
        }

        /// <summary>
        /// The section is both the CanExecute and the Execute argument.
        /// </summary>
        public void OpenSection(Section section)
        {
            if (DisplaySectionCommand != null && DisplaySectionCommand.CanExecute(section))
                DisplaySectionCommand.Execute(section);
        }

        /// <summary>
        /// Opens the widget's FeedEntry in a lone ArticlePage outside any carousel. It uses the
        /// setup order that ManageLoadedPages uses while a carousel is still loading:
        /// InitializeElementsIfNeeded, SetupArticleWebView(true), then SetupLoaderAsync. A widget
        /// bound to anything other than a FeedEntry does nothing.
        /// </summary>
        void Handle_BreakingNewsWidgetTapped(object sender, EventArgs e)
        {
            var widget = sender as BreakingNewsWidget;
            if (widget != null)
            {
                var entry = widget.BindingContext as FeedEntry;
                if (entry != null)
                {
                    var page = new ArticlePage
                    {
                        BindingContext = entry,
                    };

                    page.InitializeElementsIfNeeded();
                    page.SetupArticleWebView(true);
                    page.SetupLoaderAsync();

                    HideToolbarItems();
                    HideToolbarLogo();

                    this.Navigation.PushAsync(page);
                }
            }
        }

        /// <summary>
        /// Works on a copy, leaving the passed list unchanged. Ads land at indexes 4, 9, 14 and so
        /// on while those stay inside the growing list. With 10 articles, ads go in at 4 and 9,
        /// giving four articles, ad, four articles, ad, two articles; with exactly four items, no
        /// ad is added.
        /// </summary>
        public List<BaseListItem> InsertAdsToCarouselItemSource(AdIdentifiable carousel, List<BaseListItem> originalItemSource)
        {
            var itemSource = new List<BaseListItem>(originalItemSource);
            int iterations = 4;
            int adIndex = iterations;
            while (adIndex < itemSource.Count())
            {
                // Newspaper pages get a different ad unit from other carousels, and each ad's id
                // is registered in AdContainer as false.
                AdListItem adListItem = carousel is NewspaperArticlePage ? new AdListItem("/AD_NETWORK_ID/Lorrotraapp_newspaper_swipe") : new AdListItem("/AD_NETWORK_ID/Lorrotraapp_article_swipe");
                itemSource.Insert(adIndex, adListItem);
                carousel.AdContainer[adListItem.Id] = false;
                // The ad just inserted is stepped over too, so iterations items stand between ads.
                adIndex += iterations + 1;
            }
            return itemSource;
        }

        /// <summary>
        /// Advertorials map to the system browser and everything else to the carousel. Any
        /// exception while checking yields NoAction.
        /// </summary>
        public AdvertorialOpenAction HandleAdvertorialArticleTapped(FeedEntry entry)
        {
            try
            {
                if (entry.IsAdvertorial())
                {
                    return AdvertorialOpenAction.OpenInSystemBrowser;
                }
                else
                {
                    return AdvertorialOpenAction.OpenInCarousel;
                }
            }
            catch (Exception)
            {
                return AdvertorialOpenAction.NoAction;
            }
        }

        /// <summary>
        /// Shows the URI's absolute form in a WebViewPage inside a modal navigation page, whose
        /// close toolbar item pops that modal.
        /// </summary>
        public void OpenInNewWebViewPage(Uri articleUri)
        {
            WebViewPage newsPage = new WebViewPage(articleUri.AbsoluteUri, null);

            CustomNavigationPage navigation = new CustomNavigationPage(newsPage);

            ToolbarItem closeBackButton = new ToolbarItem();
            closeBackButton.Text = "CloseMainMenu";

            closeBackButton.Icon = "close.png";
            closeBackButton.Command = new Command((obj) => { Navigation.PopModalAsync(); });

            navigation.ToolbarItems.Add(closeBackButton);
            Navigation.PushModalAsync(navigation);
        }

        /// <summary>
        /// Keeps non-advertorial article rows as the same objects. Each advertorial pair row is
        /// split into new ArticleListItems, FirstEntry before SecondEntry, for only those entries
        /// that HandleAdvertorialArticleTapped would open in the carousel. All other row types are
        /// dropped, and order is kept.
        /// </summary>
        protected List<BaseListItem> FilterOutNonArticleItems(List<BaseListItem> initialItems)
        {
            List<BaseListItem> selectedItems = new List<BaseListItem>();
            foreach (var item in initialItems)
            {
                if (item is ArticleListItem)
                {
                    if (!(item as ArticleListItem).Entry.IsAdvertorial())
                    {
                        selectedItems.Add(item);
                    }
                } else if (item is MainSectionAdvertorialArticleListItem)
                {
                    if (HandleAdvertorialArticleTapped(((MainSectionAdvertorialArticleListItem)item).FirstEntry) == AdvertorialOpenAction.OpenInCarousel)
                    {
                        selectedItems.Add(new ArticleListItem(((MainSectionAdvertorialArticleListItem)item).FirstEntry));
                    }
                    if (HandleAdvertorialArticleTapped(((MainSectionAdvertorialArticleListItem)item).SecondEntry) == AdvertorialOpenAction.OpenInCarousel)
                    {
                        selectedItems.Add(new ArticleListItem(((MainSectionAdvertorialArticleListItem)item).SecondEntry));
                    }
                }
            }
            return selectedItems;
        }
    }
}
