/*
 * Runs an article carousel that, on each page change, looks at the bound item list ahead of the
 * current page to manage ad items. If the next item is an ad and the ad container's first value is
 * false, it removes every ad item. If the item four ahead is an ad, it may put a FullScreenAd into
 * that page. Gesture toggling is then attached to the current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorrotra.Models;
using Lorrotra.Widgets;


namespace Lorrotra
{
	public partial class NewspaperArticlePage : NewspaperArticlePageRenderer, LoadedItemIdentifiable, AdIdentifiable
	{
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
		FeedEntry context {
			get {
				var article = CurrentPage.BindingContext as ArticleListItem;
				if (article != null) {
					return article.Entry;
				}
				return null;
			}
		}

		public NewspaperArticlePage()
		{
			InitializeComponent();
			InitializeToolbarItems();
			AdContainer = new Dictionary<string, bool>();
		}

		void InitializeToolbarItems()
		{
			ShowToolbarItems();
		}

		void ShowToolbarItems()
		{
		}

		void HideToolbarItems()
		{
		}


		protected override void OnCurrentPageChanged()
		{
			base.OnCurrentPageChanged();
			var items = this.ItemsSource as ObservableCollection<BaseListItem>;

			if (items != null) {
				// This index is used for both Children and items, so pages and items must keep the
				// same positions.
				var currentIndex = this.Children.IndexOf (this.CurrentPage);
				if (items.Count > currentIndex + 1) {
					if (items [currentIndex + 1] is AdListItem) {
						// An empty AdContainer gives a default pair whose Value is false, so ads
						// are removed then as well.
						if (AdContainer.FirstOrDefault ().Value == false) {
							RemoveCarouselAdPages (this);
						}
					}
				}

				if (items.Count > currentIndex + 4) {
					if (items [currentIndex + 4] is AdListItem && !((this.Children [currentIndex + 4].Content) is FullScreenAd)) {
						var newPages = from p in this.Children where p.FindByName<StackLayout> ("BannerAdLayout") != null select p;

						// The ad page is filled only while no page contains a StackLayout named
						// BannerAdLayout.
						if (newPages.Count() == 0) {
							this.Children [currentIndex + 4].Content = new FullScreenAd ();
						} 
					}
				}

			}

			attachGestureToggleToPage (this.CurrentPage);
		}

		public void RemoveCarouselAdPages(CarouselPage carousel)
		{
			var items = carousel.ItemsSource as ObservableCollection<BaseListItem>;
			if (items != null) {
				// Ads are gathered first and removed afterwards, because changing the collection
				// inside its own foreach would throw.
				List<AdListItem> adsToDelete = new List<AdListItem> ();
				foreach (BaseListItem item in items) {
					AdListItem adItem = item as AdListItem;
					if (adItem != null) {
						adsToDelete.Add(adItem);
					}
				}

				foreach(var ad in adsToDelete)
				{
					items.Remove (ad);
				}
			}
		}

		public override void RefreshGestureToggle()
		{
			attachGestureToggleToPage (this.CurrentPage);
		}


		private void attachGestureToggleToPage(ContentPage page)
		{
		}
	}
}
