/*
 * Shows one newspaper category as a flat list with ad rows, and reloads when another category is
 * picked. ReloadPageWithFeedContents fetches through ArticleManager and passes the result to
 * ResetArticleList. That method fills UngroupedArticleList and raises it on this class's own
 * event, then the base call keeps the ad-free list in ArticleList.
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
	public class NewspaperViewModel : SectionViewModel
	{

		public NewspaperCategory CurrentNewspaperCategory {
			get;
			set;
		}

		public ObservableCollection<BaseListItem> UngroupedArticleList
		{
			get; private set;
		}

		public override event PropertyChangedEventHandler PropertyChanged;

		public NewspaperViewModel (Section section) : base (section)
		{
			// Index 0 needs a non-empty shared category list; by this point the base constructor
			// has already started the initial load.
			CurrentNewspaperCategory = ArticleManager.Shared.NewspaperCategories [0];
		} 

		/// <summary>
		/// A null category does nothing. A null fetch result counts as a network error, and the
		/// category is recorded after the list is reset either way.
		/// </summary>
		public async Task ReloadPageWithFeedContents (NewspaperCategory category) {
			if (category != null) {
				IsLoadingPages = true;
				if (PropertyChanged != null) {
					PropertyChanged (this, new PropertyChangedEventArgs ("IsLoadingPages"));
				}

				IsNetworkError = false;
			
				var articleList = await ArticleManager.Shared.GetNewspaperCategoryArticles (category);

				ResetArticleList (articleList, articleList == null ? true : false);
				CurrentNewspaperCategory = category;
			}
		}

		public override void ResetArticleList (List<BaseListItem> articleList, bool hasNetworkError)
		{

			if (hasNetworkError) {
				UngroupedArticleList = new ObservableCollection<BaseListItem>();
			} else {
				// ToList makes a copy, so the ad inserts below leave the fetched list, which goes
				// on to the base, without ads.
				var articleListItems = articleList.ToList ();

				var articlesWithAds = InsertAdsToUngroupedArticleList (articleListItems);

				UngroupedArticleList = new ObservableCollection<BaseListItem> (articlesWithAds);
			}
				
			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("UngroupedArticleList"));
			}

			IsNetworkError = hasNetworkError;
			IsLoadingPages = false;
			if (PropertyChanged != null) {
				PropertyChanged (this, new PropertyChangedEventArgs ("IsLoadingPages"));
			}
			base.ResetArticleList (articleList, hasNetworkError);
		}

		/// <summary>
		/// Uses final positions 3, 7, 12, 17 and 22, each including earlier ads, and changes the
		/// list it is given; with exactly 3 items only one ad is appended, at index 3.
		/// </summary>
		private List<BaseListItem> InsertAdsToUngroupedArticleList (List<BaseListItem> ungroupedArticles)
		{
			if (ungroupedArticles.Count () >= 3) {
				ungroupedArticles.Insert (3, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250"));
			}
			if (ungroupedArticles.Count () >= 7) {
				ungroupedArticles.Insert (7, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_b"));
			}
			if (ungroupedArticles.Count () >= 12) {
				ungroupedArticles.Insert (12, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_c"));
			}
			if (ungroupedArticles.Count () >= 17) {
				ungroupedArticles.Insert (17, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_d"));
			}
			if (ungroupedArticles.Count () >= 22) {
				ungroupedArticles.Insert (22, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_e"));
			}
			return ungroupedArticles;
		}
	}
}
