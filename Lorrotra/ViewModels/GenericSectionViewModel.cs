/*
 * Shows a section's articles grouped by published date, with ad rows placed at fixed overall
 * positions across the groups. Each reset or append rebuilds the whole grouping from the flat,
 * ad-free ArticleList that SectionViewModel keeps. It raises GroupedArticleList and IsLoadingPages
 * on this class's own event, then calls the base method, which stores the flat list.
 * NextPageShouldLoadMarkerItem moves to the last row of the last group, so ShouldLoadMoreArticles
 * fires when that row appears.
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
	public class GenericSectionViewModel : SectionViewModel
	{
		public ObservableCollection<ListViewGrouping<string, BaseListItem>> GroupedArticleList
		{
			get; private set;
		}

		/// <summary>
		/// Overriding the event gives this class its own handler list, so it raises each
		/// notification it needs itself.
		/// </summary>
		public override event PropertyChangedEventHandler PropertyChanged;

		public GenericSectionViewModel (Section section) : base (section)
		{
			GroupedArticleList = new ObservableCollection<ListViewGrouping<string, BaseListItem>> ();
		} 

		/// <summary>
		/// Announces the loading state on this class's event before the base fetch, which ends by
		/// calling ResetArticleList below.
		/// </summary>
		public async override Task LoadInitialArticleList ()
		{
			IsLoadingPages = true;
			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("IsLoadingPages"));
			}
			await base.LoadInitialArticleList ();
		}


		public override void ResetArticleList (List<BaseListItem> baseListItems, bool hasNetworkError)
		{
			if (hasNetworkError) {
				GroupedArticleList = new ObservableCollection<ListViewGrouping<string, BaseListItem>> ();
			} else {
				// Cast throws if any item is not a CommonArticleListItem; GroupBy keeps the order
				// in which each date first appears.
				var articleList = baseListItems.Cast<CommonArticleListItem> ().ToList ();

				var groupedArticles = articleList.GroupBy (article => article.Entry.PublishedDate).Select (articleGroup => new ListViewGrouping<string, BaseListItem> (articleGroup.Key, articleGroup));

				var groupedArticlesWithAds = InsertAdsToGroupedArticleList (groupedArticles);
				
				GroupedArticleList = new ObservableCollection<ListViewGrouping<string, BaseListItem>> (groupedArticlesWithAds);
				// The marker is the last row of the last group after ads are inserted; the
				// null-conditional access leaves it null when there are no groups.
				NextPageShouldLoadMarkerItem = GroupedArticleList.LastOrDefault ()?.LastOrDefault ();
			}

			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("GroupedArticleList"));
			}

			IsNetworkError = hasNetworkError;
			IsLoadingPages = false;
			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("IsLoadingPages"));
			}
			// The base call stores the ad-free flat list in ArticleList, which AppendArticleList
			// later regroups, so ads are never carried into a rebuild.
			base.ResetArticleList (baseListItems, hasNetworkError);
		}

		public override void AppendArticleList (List<BaseListItem> articleList, bool hasNetworkError)
		{
			if (!hasNetworkError) {
				// ArticleList holds only the articles loaded so far, because ads live only in the
				// groups, so the full set is regrouped and ads are placed afresh.
				var combinedArticles = ArticleList.Cast<CommonArticleListItem> ().ToList ();
				combinedArticles.AddRange (articleList.Cast<CommonArticleListItem> ().ToList ());

				var groupedArticles = combinedArticles.GroupBy (article => article.Entry.PublishedDate).Select (articleGroup => new ListViewGrouping<string, BaseListItem> (articleGroup.Key, articleGroup));
				var groupedArticlesWithAds = InsertAdsToGroupedArticleList (groupedArticles);

				GroupedArticleList = new ObservableCollection<ListViewGrouping<string, BaseListItem>> (groupedArticlesWithAds);
				NextPageShouldLoadMarkerItem = GroupedArticleList.LastOrDefault ()?.LastOrDefault ();
			}

			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("GroupedArticleList"));
			}

			IsNetworkError = hasNetworkError;
			IsLoadingPages = false;
			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("IsLoadingPages"));
			}

			base.AppendArticleList (articleList, hasNetworkError);
		}

		public override bool ShouldLoadMoreArticles (BaseListItem currentItem)
		{
			if (IsInfiniteScrollingEnabled == false) {
				return false;
			}
			if (currentItem == NextPageShouldLoadMarkerItem) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Puts up to four ads at overall positions 3, 7, 12 and 17; count holds the rows of
		/// earlier groups, their ads included, and each check uses the group's size after any
		/// earlier insert. Example with groups of 2, 4 and 5: group 0 gives 2 &lt; 3 and count 2;
		/// group 1 gets an ad at index 1 (5 rows), then at 7 - 2 = 5 (6 rows), and count becomes 8;
		/// group 2 gets an ad at 12 - 8 = 4, and 6 + 8 &lt; 17 leaves the fourth out.
		/// </summary>
		private List<ListViewGrouping<string, BaseListItem>> InsertAdsToGroupedArticleList (IEnumerable<ListViewGrouping<string,BaseListItem>> groupedArticles)
		{
			bool largeAdInserted = false;
			bool largeAdInserted2 = false;
			bool largeAdInserted3 = false;
			bool largeAdInserted4 = false;

			var groups = groupedArticles.ToList ();
			int count = 0;

			for (int i = 0; i < groups.Count (); ++i) {
				// (3 - count) > 0 skips a position that already fell inside an earlier group, and
				// the flag stops this ad from being inserted a second time.
				if ((groups [i].Count() + count) >= 3 && (!largeAdInserted) && ((3 - count)>0)) {
					groups[i].Insert (3 - count, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250"));
					largeAdInserted = true;
				}
				if ((groups [i].Count() + count) >= 7 && (!largeAdInserted2)  && ((7 - count)>0)) {
					groups[i].Insert (7 - count, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_b"));
					largeAdInserted2 = true;
				}
				if ((groups [i].Count() + count) >= 12 && (!largeAdInserted3)  && ((12 - count)>0)) {
					groups [i].Insert (12 - count, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_c"));
					largeAdInserted3 = true;
				}
				if ((groups [i].Count () + count) >= 17 && !largeAdInserted4 && (17 - count) > 0) {
					groups [i].Insert (17 - count, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_d"));
					largeAdInserted4 = true;
				}
				count += groups[i].Count ();
			}

			return groups;
		}
	}
}
