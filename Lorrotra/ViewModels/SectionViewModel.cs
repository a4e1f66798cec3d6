/*
 * Loads a section's articles into ArticleList and pages through more as the user scrolls. The
 * constructor starts LoadInitialArticleList without awaiting it. That method picks a source by
 * section type, records a marker item and calls the virtual ResetArticleList, which derived views
 * override to build their own lists. LoadNextPageAsync fetches CurrentPage + 1 and hands the
 * result to AppendArticleList. IsLoadingPages and IsNetworkError are shared flags that each of
 * these sets and announces through PropertyChanged.
 */
using Lorrotra.Models;
using Lorrotra.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace Lorrotra.ViewModels
{
	public class SectionViewModel : BaseViewModel, INotifyPropertyChanged, IArticleListViewModel
	{
		Section Section;

		public FeedEntry BreakingNewsArticle
		{
			get; set;
		}

		public ObservableCollection<BaseListItem> ArticleList
		{
			get; set;
		}

		/// <summary>
		/// After a load CurrentPage is 1, so the first LoadNextPageAsync asks for page 2; it grows
		/// only after a successful page.
		/// </summary>
		int CurrentPage
		{
			get; set;
		}

		public BaseListItem NextPageShouldLoadMarkerItem {
			get;
			set;
		}

		public string SectionTitle
		{
			get
			{
				return Section.Title;
			}
		}

		public bool IsLoadingPages
		{
			get; set;
		}

		public bool IsNetworkError
		{
			get; set;
		}

		public bool IsInfiniteScrollingEnabled
		{
			get; set;
		}

		virtual public event PropertyChangedEventHandler PropertyChanged;

		public SectionViewModel(Section section)
		{
			Section = section;
			ArticleList = new ObservableCollection<BaseListItem>();
			// The load runs unawaited, and the continuation sets CurrentPage to 1 again once it
			// finishes, whether it succeeded or failed.
			LoadInitialArticleList().ContinueWith((arg) =>
			{
				CurrentPage = 1;
			});
		}

		public virtual async Task LoadInitialArticleList()
		{
			IsLoadingPages = true;
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("IsLoadingPages"));
			}

			IsNetworkError = false;

			List<BaseListItem> articleList = null;
			var isNetworkError = false;
			// Main sections get their list and breaking-news article in one result, Newspapers
			// gets all categories, and other sections ask for page 0; a null result in any branch
			// counts as a network error.
			if (Section.Type == SectionType.Main) {
				var mainSectionArticles = await ArticleManager.Shared.GetMainSectionArticles ();
				if (mainSectionArticles != null) {
					articleList = mainSectionArticles.Articles;
					BreakingNewsArticle = mainSectionArticles.BreakingNewsArticle;
				} else {
					articleList = null;
					isNetworkError = true;
				}
			} else if (Section.Type == SectionType.Newspapers) {
				articleList = await ArticleManager.Shared.GetAllNewspaperCategoryArticles ();
				BreakingNewsArticle = null;
				isNetworkError = articleList == null ? true : false;
			} else {
				articleList = await ArticleManager.Shared.GetSectionArticles (Section, 0);
				BreakingNewsArticle = null;
				isNetworkError = articleList == null ? true : false;
			}

			// With one item or none, the marker keeps its previous value.
			if (articleList != null && articleList.Count () > 1) {
				NextPageShouldLoadMarkerItem = articleList [articleList.Count () - 1];
			}
			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("Output"));
			}
			// A new first page (a refresh too): the next page is the second again.
			CurrentPage = 1;
			// Virtual, so a derived class's ResetArticleList runs here.
			ResetArticleList (articleList, isNetworkError);
		}

		public async Task LoadNextPageAsync()
		{
			// Skips the call while a load is running, so reaching the marker twice during one load
			// requests only one page.
			if (IsLoadingPages == false)
			{
				IsLoadingPages = true;
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("IsLoadingPages"));
				}

				IsNetworkError = false;

				var nextPage = CurrentPage + 1;

				// Every section type pages through GetSectionArticles, whichever source the first
				// page came from.
				var articleList = await ArticleManager.Shared.GetSectionArticles(Section, nextPage);
				var isNetworkError = articleList == null ? true : false;

				// CurrentPage advances only when the fetch succeeds, so a failed page is asked for
				// again.
				if (!isNetworkError)
					CurrentPage = nextPage;
				AppendArticleList(articleList, isNetworkError);
			}
		}

		public virtual void ResetArticleList(List<BaseListItem> articleList, bool hasNetworkError)
		{
			IsNetworkError = hasNetworkError;

			if (hasNetworkError)
			{
				ArticleList = new ObservableCollection<BaseListItem>();
			}
			else
			{
				// Reached only without a network error; a null list here makes the collection
				// constructor throw.
				ArticleList = new ObservableCollection<BaseListItem>(articleList);
			}

			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("ArticleList"));
			}
			IsLoadingPages = false;
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("IsLoadingPages"));
			}
		}

		public virtual void AppendArticleList(List<BaseListItem> articleList, bool hasNetworkError)
		{
			IsNetworkError = hasNetworkError;

			// On failure the current list stays as it is and only the flags change.
			if (!hasNetworkError)
			{
				var combinedArticles = ArticleList.ToList();
				combinedArticles.AddRange(articleList);
				ArticleList = new ObservableCollection<BaseListItem>(combinedArticles);

				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("ArticleList"));
				}
			}

			IsLoadingPages = false;
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs("IsLoadingPages"));
			}
		}

		/// <summary>
		/// Returns -1 when the item is not in ArticleList.
		/// </summary>
		public int GetItemIndexForArticle(BaseListItem article)
		{
			return ArticleList.IndexOf(article);
		}

		/// <summary>
		/// True only when scrolling is enabled and the item equals the stored marker under ==.
		/// </summary>
		public virtual bool ShouldLoadMoreArticles(BaseListItem currentItem)
		{
			if (IsInfiniteScrollingEnabled == false)
			{
				return false;
			}
			if (currentItem == NextPageShouldLoadMarkerItem)
			{
				return true;
			}
			return false;
		}
	}
}
