/*
 * Shows one newspaper section as a page whose binding context is a fresh view model, and re-raises
 * that view model's property-change notifications as the page's own. The article list loads when
 * the page first appears, and reloads on a category change or a pull-to-refresh, all through
 * RefreshNewspapers. Tapping an article reduces the loaded list to articles and pushes a carousel
 * page. It then inserts ads into the carousel's items, moves the carousel to the tapped article by
 * entry id and records the carousel's current item as read in shared storage.
 */
using Lorrotra.Models;
using Lorrotra.ViewModels;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace Lorrotra
{
    public partial class NewspaperSectionPage : ContentPage
    {
        /// <summary>
        /// Its default is null, so ResetList does nothing until a command is bound to this
        /// property.
        /// </summary>
        public static readonly BindableProperty ResetListCommandProperty = BindableProperty.Create(
            propertyName: "ResetListCommand",
            returnType: typeof(ICommand),
            declaringType: typeof(NewspaperSectionPage),
            defaultValue: default(ICommand),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// This yields null if the binding context is replaced by another type, so the methods
        /// below rely on the view model set in the constructor staying in place.
        /// </summary>
        public NewspaperSectionViewModel ViewModel => BindingContext as NewspaperSectionViewModel;

        public ICommand ResetListCommand
        {
            get { return (ICommand)GetValue(ResetListCommandProperty); }
            set { SetValue(ResetListCommandProperty, value); }
        }

        public NewspaperSectionPage(Section section)
        {
            InitializeComponent();
            Title = section.Title;
            BindingContext = new NewspaperSectionViewModel();
            // Each property name the view model reports is raised again on the page, so observers
            // of the page hear the same names.
            ViewModel.PropertyChanged += (s, e) => OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Runs the same logic as the appearing event, so a caller can start the first load
        /// directly.
        /// </summary>
        public void NotifyAppearing()
        {
            OnAppearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Only a null list triggers a load, so an already loaded list, even an empty one, is
            // not fetched again on every appearance.
            if (ViewModel.NewspaperArticles == null)
            {
                ViewModel.RefreshNewspapers();
            }
        }


        public void ResetList()
        {
            // Null is the parameter for both the check and the call.
            if (ResetListCommand != null && ResetListCommand.CanExecute(null))
            {
                ResetListCommand.Execute(null);
            }
        }


        public void OnNewspapersCategoryChanged(NewspaperCategory newCategory)
        {
            // A null category leaves the current category and the loaded list unchanged.
            if (newCategory == null)
            {
                return;
            }
            // The category is assigned before the refresh, so the reload runs with the new
            // category in place.
            ViewModel.CurrentNewspaperCategory = newCategory;
            ViewModel.RefreshNewspapers();
        }

        /// <summary>
        /// Called when the user leads to refresh newspapers (i.e. by using pull to refresh)
        /// </summary>
        public void OnRefreshNewspaperArticles()
        {
            ViewModel.RefreshNewspapers();
        }

        /// <summary>
        /// Called when the user selects a newspaper page.
        /// </summary>
        public void OnNewspaperArticleClick(ArticleListItem article)
        {
            OpenNewspaperArticle(article);
        }

        /// <summary>
        ///     Used when user selects a Newspaper Article.
        /// </summary>
        async private Task OpenNewspaperArticle(ArticleListItem item)
        {
            // A null list means nothing has been loaded yet, and the tap is ignored.
            List<BaseListItem> models = ViewModel.NewspaperArticles;

            if (models == null)
            {
                return;
            }

            // Non-article entries are dropped before ads are added, so the carousel holds only
            // articles plus the ads inserted below.
            List<BaseListItem> articles = ViewModel.FilterOutNonArticleItems(models);

            if (articles.Count == 0)
            {
                return;
            }

            // The page is pushed first and its items are filled in afterwards.
            var carousel = new NewspaperArticlePage();
            Navigation.PushAsync(carousel);

            //insert ads the list with ads
            var itemSource = ViewModel.InsertAdsToCarouselItemSource(carousel, articles);

            // get the index of the selected article.
            int index = itemSource.IndexOf(item);
            // A result of -1 means the tapped object itself is not in the new list, so the
            // fallback looks for the first article with the same Entry.Id instead.
            if (index == -1)
            {
                // get the item with same id, the index has changed because we inserted ads to the new item source.
                var selectedArticle = itemSource.FirstOrDefault(arg => arg is ArticleListItem && item.Entry.Id == (arg as ArticleListItem).Entry.Id);
                index = itemSource.IndexOf(selectedArticle);
            }
            // One collection instance serves as both the carousel's binding context and its
            // ItemsSource.
            carousel.BindingContext = new ObservableCollection<BaseListItem>(itemSource);
            carousel.ItemsSource = carousel.BindingContext as ObservableCollection<BaseListItem>;

            // something went wrong, somehow we didn't find the item.
            if (index < 0 || index > carousel.Children.Count)
            {
                return;
            }

            // The target page is found by entry id among the carousel's generated children.
            // Children bound to ads are not ArticleListItem and are skipped.
            var selectedItemId = item.Entry.Id;
            var selectedPage = carousel.Children.FirstOrDefault(
                   arg =>
                   {
                       var currentItem = (arg.BindingContext as ArticleListItem);
                       if (currentItem == null)
                       {
                           return false;
                       }
                       if (currentItem.Entry.Id == selectedItemId)
                       {
                           return true;
                       }
                       return false;
                   });


            var currentEntryId = (carousel.CurrentPage.BindingContext as ArticleListItem).Entry.Id;
            var selectedEntryId = (selectedPage.BindingContext as ArticleListItem).Entry.Id;
            // CurrentPage is reassigned only when it shows a different entry.
            if (currentEntryId != selectedEntryId)
            {
                carousel.CurrentPage = selectedPage;
            }

            if (carousel != null)
            {
                // The carousel's current item id is what gets marked as read, and a null id
                // records nothing.
                var currentItemId = ((LoadedItemIdentifiable)carousel).CurrentItemId;
                if (currentItemId != null)
                    StorageManager.Shared.AddToReadArticles(currentItemId);
            }
        }
    }
}
