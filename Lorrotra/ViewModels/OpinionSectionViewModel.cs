/*
 * Presents an opinion section's items as one flat list with ads mixed in. Unlike the blog version,
 * it keeps every item it receives. It builds the list on a copy, so the items later passed to the
 * base class carry no ads. The loading state is raised before the base loader runs and lowered
 * after the list is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace Lorrotra.ViewModels
{
	public class OpinionSectionViewModel : SectionViewModel
	{
		public override event PropertyChangedEventHandler PropertyChanged;
		public ObservableCollection<BaseListItem> UngroupedArticleList { get; private set; }

		public OpinionSectionViewModel(Section section) : base(section)
		{
			this.UngroupedArticleList = new ObservableCollection<BaseListItem>();
		}

		public async override Task LoadInitialArticleList()
		{
			this.IsLoadingPages = true;
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs("IsLoadingPages"));

			await base.LoadInitialArticleList();
		}

		public override void ResetArticleList(List<BaseListItem> baseListItems, bool hasNetworkError)
		{
			if (hasNetworkError)
			{
				this.UngroupedArticleList = new ObservableCollection<BaseListItem>();
			}
			else
			{
				// Copy first: the ad insertion mutates the list it is given, and baseListItems is
				// reused unchanged below.
				var articleList = baseListItems.ToList();
				var allItems = InsertAdsToUngroupedArticleList(articleList);
				this.UngroupedArticleList = new ObservableCollection<BaseListItem>(allItems);
				// Empty input leaves the marker null; otherwise the marker is the last item, which
				// can be an ad.
				this.NextPageShouldLoadMarkerItem = this.UngroupedArticleList.LastOrDefault();
			}

			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs("UngroupedArticleList"));

			this.IsLoadingPages = false;

			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs("IsLoadingPages"));
			
			base.ResetArticleList(baseListItems, hasNetworkError);
		}

		/// <summary>
		/// With 3 items, one ad is appended at index 3; with 6 items, the ad at 3 makes 7, so a
		/// second ad goes at index 7 as the last entry.
		/// </summary>
		private List<BaseListItem> InsertAdsToUngroupedArticleList(List<BaseListItem> ungroupedArticles)
		{
			if (ungroupedArticles.Count() >= 3)
			{
				ungroupedArticles.Insert(3, new AdListItem("/0000000/Lorrotraapp_ROS_300x250"));
			}

			if (ungroupedArticles.Count() >= 7)
			{
				ungroupedArticles.Insert(7, new AdListItem("/0000000/Lorrotraapp_ROS_300x250_b"));
			}

			if (ungroupedArticles.Count() >= 12)
			{
				ungroupedArticles.Insert(12, new AdListItem("/0000000/Lorrotraapp_ROS_300x250_c"));
			}

			if (ungroupedArticles.Count() >= 17)
			{
				ungroupedArticles.Insert(17, new AdListItem("/0000000/Lorrotraapp_ROS_300x250_d"));
			}

			return ungroupedArticles;
		}
	}
}
