/*
 * Runs a carousel of article pages that, on each page change, first lets the view model manage
 * loaded pages, then records the shown article as read, then sends a swipe analytics event only
 * once CarouselLoadingCompleted is set. The current item id comes from the current page's binding
 * context; it is an empty string when that context isn't an ArticleListItem.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Lorrotra.Models;
using Lorrotra.Widgets;
using FFImageLoading.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
    public partial class ArticleCarouselPage : CustomCarouselPage, LoadedItemIdentifiable, AdIdentifiable
	{
		public CarouselViewModel viewModel;
		public Dictionary<string, bool> AdContainer { get; set; }
		public string CurrentItemId 
		{
			get
			{
				var article = this.CurrentPage.BindingContext as ArticleListItem;
				if(article != null)
				{
					return article.Entry.Id;
				}
				return "";
			}
		}
		public bool CarouselLoadingCompleted { get; set; }

		public ArticleCarouselPage()
        {
			InitializeComponent();
			viewModel = new CarouselViewModel ();
			AdContainer = new Dictionary<string, bool>();
        }

		protected override void OnCurrentPageChanged()
		{
			base.OnCurrentPageChanged();
			viewModel.ManageLoadedPages (this, this.CurrentPage);

			MarkAsRead();
			RegisterGoogleAnalyticsEvent();
		}

		void MarkAsRead()
		{
			if (!string.IsNullOrEmpty(CurrentItemId)) {
				StorageManager.Shared.AddToReadArticles (CurrentItemId);
			}		
		}

		void RegisterGoogleAnalyticsEvent()
		{
			if (CarouselLoadingCompleted) {
				long itemId = 0;
				// An empty or non-numeric id makes TryParse fail and leaves itemId at 0, so the
				// event is still sent with 0.
				long.TryParse(CurrentItemId, out itemId);
				GoogleAnalyticsManager.Shared.Track_App_Event (AnalyticsTrackingCategories.Carousel.Title(), "Swipe", "NavigatedToPage", itemId);
			}
		}
    }
}
