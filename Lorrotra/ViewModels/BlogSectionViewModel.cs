/*
 * Builds the flat list a blog section shows. From the items it receives, it keeps only gallery,
 * news and video entries, mixes in up to four ad items and publishes the result as
 * UngroupedArticleList. LoadInitialArticleList raises the loading flag before handing off to the
 * base loader. ResetArticleList lowers the flag once the list is replaced, then passes the same
 * unfiltered items to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace Lorrotra.ViewModels
{
	public class BlogSectionViewModel : SectionViewModel
	{
		/// <summary>
		/// Change notifications for UngroupedArticleList and IsLoadingPages in this class are
		/// raised through this event.
		/// </summary>
		public override event PropertyChangedEventHandler PropertyChanged;
		public ObservableCollection<BaseListItem> UngroupedArticleList { get; private set; }

		public BlogSectionViewModel(Section section) : base(section)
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

        /// <summary>
        /// Declared with new, so only calls made through a BlogSectionViewModel reference reach it;
        /// calls through the base type go straight to the base version.
        /// </summary>
        public new void ResetArticleList(List<BaseListItem> baseListItems, bool hasNetworkError)
		{
			if (hasNetworkError)
			{
				this.ArticleList = new ObservableCollection<BaseListItem>(new List<BaseListItem>());
				this.UngroupedArticleList = new ObservableCollection<BaseListItem>(new List<BaseListItem>());
			}
			else
			{
				// The types are compared exactly, so subclasses of these three item types are
				// dropped too.
				var ungroupedArticleList = (from item in baseListItems 
					where item.GetType() == typeof(BaseGalleryListItem) ||
							item.GetType() == typeof(NewsArticleListItem) ||
							item.GetType() == typeof(VideoArticleListItem)
					select item).ToList();

				ungroupedArticleList = InsertAdsToUngroupedArticleList(ungroupedArticleList);
				this.UngroupedArticleList = new ObservableCollection<BaseListItem>(ungroupedArticleList);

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
		/// Each threshold is checked after the earlier ads are inserted, so ads land at final
		/// indexes 3, 7, 12 and 17; with 10 articles the list grows to 13, with ads at 3, 7 and 12,
		/// the last one appended.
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
