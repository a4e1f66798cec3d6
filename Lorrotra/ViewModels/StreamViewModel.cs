/*
 * Shows a section as one flat list and drops duplicate items on each full reset. It raises
 * IsLoadingPages on its own event before the base load. Its ResetArticleList replaces the base one
 * without calling it.
 */
using Lorrotra.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace Lorrotra.ViewModels
{
	public class StreamViewModel : SectionViewModel
	{
		public override event PropertyChangedEventHandler PropertyChanged;

		public StreamViewModel (Section section) : base (section)
		{
		} 

		public async override Task LoadInitialArticleList()
		{
			IsLoadingPages = true;
			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("IsLoadingPages"));
			}
			await base.LoadInitialArticleList ();
		}

		public override void ResetArticleList(List<BaseListItem> baseListItems, bool hasNetworkError)
		{
			IsNetworkError = hasNetworkError;

			if (hasNetworkError)
			{
				ArticleList = new ObservableCollection<BaseListItem>();
			}
			else
			{
				// HashSet drops items that are equal under BaseListItem's own equality; a null
				// list throws here.
				ArticleList = new ObservableCollection<BaseListItem>(new HashSet<BaseListItem>(baseListItems).ToList());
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

		public override void AppendArticleList(List<BaseListItem> articleList, bool hasNetworkError)
		{
			IsNetworkError = hasNetworkError;

			if (!hasNetworkError)
			{
				// Appended pages are not checked against the items already shown, so duplicates
				// across pages remain.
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
	}
}
