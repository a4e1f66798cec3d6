/*
 * Contract for a view model that loads a first page of list items, then fetches later pages while
 * infinite scrolling is on.
 */
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Lorrotra.Models;

namespace Lorrotra
{
    public interface IArticleListViewModel
    {
        Task LoadInitialArticleList();
        ObservableCollection<BaseListItem> ArticleList { get; }
        int GetItemIndexForArticle(BaseListItem article);

        bool IsInfiniteScrollingEnabled { get; set; }
        bool ShouldLoadMoreArticles(BaseListItem currentItem);
        Task LoadNextPageAsync();
    }
}
