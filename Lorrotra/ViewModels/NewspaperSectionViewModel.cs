/*
 * Backs a newspaper page, holding the category list, the chosen category and the fetched items,
 * with each setter raising PropertyChanged. RefreshNewspapers fetches the current category's items
 * through ArticleManager, adds ad rows and publishes them, with Refreshing set around the fetch.
 * The remaining public helpers shape lists for a carousel: one keeps only items that can open
 * there, and the other puts swipe ads into a copy and registers them on the carousel.
 */
using Lorrotra.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Linq;
using Lorrotra.Utility;

namespace Lorrotra.ViewModels
{
	public class NewspaperSectionViewModel : BaseViewModel, INotifyPropertyChanged
	{
		#region Public Fields
		NewspaperCategory[] newspaperCategories;
		public NewspaperCategory[] NewspaperCategories
		{
			get
			{
				return newspaperCategories;
			}
			set
			{
				newspaperCategories = value;
				OnPropertyChanged("NewspaperCategories");
			}
		}

		NewspaperCategory currentNewspaperCategory;
		public NewspaperCategory CurrentNewspaperCategory
		{
			get
			{
				return currentNewspaperCategory;
			}
			set
			{
				currentNewspaperCategory = value;
				OnPropertyChanged("CurrentNewspaperCategory");
			}
		}

		List<BaseListItem> newspaperArticles;
		public List<BaseListItem> NewspaperArticles
		{
			get
			{
				return newspaperArticles;
			}
			set
			{
				newspaperArticles = value;
				OnPropertyChanged("NewspaperArticles");
			}
		}

		bool refreshing;
		public bool Refreshing
		{
			get
			{
				return refreshing;
			}
			set
			{
				refreshing = value;
				OnPropertyChanged("Refreshing");
			}
		}
		#endregion
		// initializes all the properties
		public NewspaperSectionViewModel ()
		{
			NewspaperCategories = ArticleManager.Shared.NewspaperCategories;
			// Index 0 means the shared category list must hold at least one entry when this is
			// built.
			CurrentNewspaperCategory = NewspaperCategories[0];
			Refreshing = false;
		}


		#region Boilerplate code
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion


		public async Task RefreshNewspapers() 
		{

			Refreshing = true;

			var articles = await ArticleManager.Shared.GetNewspaperCategoryArticles(CurrentNewspaperCategory);
			// InsertAds changes and returns the same list, and passes a null result through
			// unchanged.
			articles = InsertAds(articles);

			NewspaperArticles = articles;

			Refreshing = false;

		}

		/// <summary>
		/// The final positions 3, 7, 12, 17 and 22 include earlier ads, since each insert shifts
		/// the items after it. Example with 10 items: an ad at 3 gives 11, one at 7 gives 12, one
		/// at 12 (the end) gives 13, and 13 &lt; 17 stops it. Null or fewer than 3 items come back
		/// untouched.
		/// </summary>
		public List<BaseListItem> InsertAds(List<BaseListItem> newspapers)
		{

			if (newspapers == null || newspapers.Count < 3) {
				return newspapers;
			}

			// Configure ads
			if (newspapers.Count >= 3) {
				newspapers.Insert (3, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250"));
			}
			if(newspapers.Count >= 7){
				newspapers.Insert (7, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_b"));
			}
			if (newspapers.Count >= 12) {
				newspapers.Insert (12, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_c"));
			}
			if (newspapers.Count >= 17) {
				newspapers.Insert (17, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_d"));
			}
			if (newspapers.Count >= 22) {
				newspapers.Insert (22, new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_ROS_300x250_e"));
			}
			return newspapers;
		}
			
		/// <summary>
		/// Keeps ordinary articles and advertorials that carry NewspaperUrlHD. From each paired
		/// advertorial item it keeps only the entries HandleAdvertorialArticleTapped sends to the
		/// carousel, rewrapped as ArticleListItem; every other item type is dropped.
		/// </summary>
		public List<BaseListItem> FilterOutNonArticleItems(List<BaseListItem> initialItems)
		{
			
			List<BaseListItem> result = new List<BaseListItem>();
			foreach(var item in initialItems) {
				if (item is ArticleListItem) {
					var articleItem = item as ArticleListItem;
					if (!articleItem.Entry.IsAdvertorial ()) {
						result.Add (item);
					} else if (articleItem.Entry.NewspaperUrlHD != null) {
						result.Add (item);
					}
				} else if (item is MainSectionAdvertorialArticleListItem) {
					var firstAction = HandleAdvertorialArticleTapped(((MainSectionAdvertorialArticleListItem)item).FirstEntry);
					var secondAction = HandleAdvertorialArticleTapped(((MainSectionAdvertorialArticleListItem)item).SecondEntry);
					if (firstAction == AdvertorialOpenAction.OpenInCarousel) {
						result.Add(new ArticleListItem(((MainSectionAdvertorialArticleListItem)item).FirstEntry));
					}
					if (secondAction == AdvertorialOpenAction.OpenInCarousel) {
						result.Add(new ArticleListItem(((MainSectionAdvertorialArticleListItem)item).SecondEntry));
					}
				}
			}
				return result;
		}

		/// <summary>
		/// Works on a copy, putting a swipe ad every 4 positions of the growing list while the
		/// position lies inside it. Example with 9 items: ads land at 4 and 8, the list reaches 11,
		/// and position 12 stops the loop. Each ad id is registered in the carousel's AdContainer
		/// with false.
		/// </summary>
		public List<BaseListItem> InsertAdsToCarouselItemSource(AdIdentifiable carousel, List<BaseListItem> originalItemSource)
		{
			var result = new List<BaseListItem>(originalItemSource);
			int adInterval = 4;
			int position = adInterval;
			while (position < result.Count) {
				var adItem = new AdListItem ("/AD_NETWORK_ID/Lorrotraapp_newspaper_swipe");
				result.Insert (position, adItem);
				carousel.AdContainer [adItem.Id] = false;
				position += adInterval;
			}
			return result;
		}

		/// <summary>
		/// Outcome for one advertorial entry; only OpenInCarousel makes FilterOutNonArticleItems
		/// keep it.
		/// </summary>
		private enum AdvertorialOpenAction {
			OpenInCarousel,
			OpenInSystemBrowser,
			NoAction
		}

		/**
		 * Decides whether an advertorial opens in the carousel or in the system browser.
		 */
		private AdvertorialOpenAction HandleAdvertorialArticleTapped(FeedEntry entry)
		{
			// Any exception thrown while checking the entry gives NoAction, so the filter leaves
			// that entry out.
			try
			{
				if (entry.IsAdvertorial())
				{
					return AdvertorialOpenAction.OpenInSystemBrowser;
				}
				return AdvertorialOpenAction.OpenInCarousel;
			}
			catch (Exception)
			{
			}
			return AdvertorialOpenAction.NoAction;
		}
	}
}
