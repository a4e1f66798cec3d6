/*
 * Keeps a flat, ad-interleaved copy of every item received in UngroupedArticleList and toggles
 * IsLoadingPages around loading. Unlike the other section view models, it declares no
 * PropertyChanged event of its own, so neither property is announced here. The list stays null
 * until the first ResetArticleList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace Lorrotra.ViewModels
{
	public class RecentNewsSectionViewModel : SectionViewModel
	{
        public ObservableCollection<BaseListItem> UngroupedArticleList { get; private set; }

		public RecentNewsSectionViewModel(Section section) : base(section)
		{
		}

		public async override Task LoadInitialArticleList()
		{
			this.IsLoadingPages = true;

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
                // A copy, since ads are inserted in place and the base call below must receive the
                // original items.
                var articleList = baseListItems.ToList();
                var allItems = InsertAdsToUngroupedArticleList(articleList);
				this.UngroupedArticleList = new ObservableCollection<BaseListItem>(allItems);
				this.NextPageShouldLoadMarkerItem = this.UngroupedArticleList.LastOrDefault();
			}

			// Cleared whether or not the network failed.
			this.IsLoadingPages = false;

			base.ResetArticleList(baseListItems, hasNetworkError);
		}

        /// <summary>
        /// Each check sees the ads already inserted, which places them at final indexes 3, 7, 12
        /// and 17; for example, 11 items become 14.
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
