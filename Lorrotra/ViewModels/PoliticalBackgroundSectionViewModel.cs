/*
 * Builds the same flat, ad-interleaved list as the other section view models, from every item
 * received. UngroupedArticleList stays null until the first ResetArticleList, because the
 * constructor leaves it unset. Notifications for the list and IsLoadingPages go out through this
 * class's own event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace Lorrotra.ViewModels
{
	public class PoliticalBackgroundSectionViewModel : SectionViewModel
	{
		public override event PropertyChangedEventHandler PropertyChanged;
		public ObservableCollection<BaseListItem> UngroupedArticleList { get; private set; }

		public PoliticalBackgroundSectionViewModel(Section section) : base(section)
		{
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
				var articleList = baseListItems.ToList();
				// The return value is not needed: the ads are inserted in place into articleList,
				// the copy made just above, so baseListItems reaches the base call without ads.
				InsertAdsToUngroupedArticleList(articleList);
				this.UngroupedArticleList = new ObservableCollection<BaseListItem>(articleList);
				this.NextPageShouldLoadMarkerItem = this.UngroupedArticleList.LastOrDefault();
			}

			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs("UngroupedArticleList"));

			// Cleared only after the list has been announced, and still before the base class
			// handles the items.
			this.IsLoadingPages = false;

			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs("IsLoadingPages"));
			
			base.ResetArticleList(baseListItems, hasNetworkError);
		}

		/// <summary>
		/// At most four ads, at final indexes 3, 7, 12 and 17; for example, 20 items become 24,
		/// since each check counts the ads already added.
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
