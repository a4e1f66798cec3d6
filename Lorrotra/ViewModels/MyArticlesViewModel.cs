/*
 * Shows the user's saved articles from shared storage as a bindable list. Loading copies the
 * stored entries on a background thread, then swaps in a newest-first list. Removals update
 * storage and the list together.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static Lorrotra.StorageManager;
using System.Collections.ObjectModel;
using System.Linq;

namespace Lorrotra.ViewModels
{
    public class MyArticlesViewModel: BaseViewModel
    {
        /// <summary>
        /// Static, so every instance shares one lock for list swaps and removals.
        /// </summary>
        private static Object Lock = new Object();
        public ObservableCollection<FeedEntry> ArticleList { get; private set; }
        public String SectionTitle { set; get; }

        public MyArticlesViewModel()
        {
            this.ArticleList = new ObservableCollection<FeedEntry>();
        }

        public async Task LoadArticleListAsync()
        {
            await Task.Run(() => {

                var containers = Shared.MyArticles;
                var lst = new ObservableCollection<FeedEntry>();
                foreach (var item in containers)
                    lst.Add(item.Entry);

                lock (Lock)
                {
                    // Stored A, B, C shows as C, B, A, because the reference is replaced rather
                    // than edited in place.
                    this.ArticleList = new ObservableCollection<FeedEntry>(lst.Reverse());
                }

            });
        }

        public void RemoveArticle(FeedEntry entry)
        {
            lock (Lock)
            {
                // Storage is updated before the list, inside the same lock as the swap.
                Shared.RemoveFromMyArticles(entry);
                this.ArticleList.Remove(entry);
            }
                
        }

        public void RemoveArticles()
        {
            lock (Lock)
            {
                // Clears all stored articles, then the shown list.
                Shared.ResetMyArticles();
                this.ArticleList.Clear();
            }
        }

    }
}
