/*
 * Shows a breaking-news banner bound to the shared article manager's breaking-news article. The
 * banner is visible only when that context is a FeedEntry that was never dismissed or was
 * dismissed an hour or more ago. Closing it records the entry's id as dismissed in shared storage
 * and re-checks visibility. Tapping it raises Tapped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra.Widgets
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BreakingNewsWidget : ContentView
	{
		public event EventHandler<EventArgs> Tapped;

		public BreakingNewsWidget()
		{
			InitializeComponent();
			// Hidden until ShouldBeVisible decides otherwise.
			IsVisible = false;
			this.BindingContext = ArticleManager.Shared.BreakingNewsArticle;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			IsVisible = ShouldBeVisible();
		}

		public void ShowIfAvailable()
		{
			if (BindingContext is FeedEntry)
			{
				IsVisible = ShouldBeVisible();
			}
		}

		public async void OnTapped(object sender, EventArgs args) 
		{
			EventArgs e = new EventArgs();
			Tapped?.Invoke(this, e);
		}

		void Handle_CloseButtonClicked (object sender, System.EventArgs e)
		{
			if (BindingContext is FeedEntry feedEntry)
			{
				StorageManager.Shared.AddToDismissedBreakingNews(feedEntry.Id);
			}

			ShowIfAvailable();
		}

		private bool ShouldBeVisible()
		{
			if (BindingContext is FeedEntry feedEntry)
			{
				if (StorageManager.Shared.DismissedBreakingNewsContains(feedEntry.Id)) {
					// Breaking news has been dimissed but check to see if it has been dismissed for one hour or longer
					try {
						var dataStored = StorageManager.Shared.GetBreakingNewsElementDismissalTime(feedEntry.Id);
						var difference = DateTime.UtcNow.Subtract(dataStored);
						// For example, an entry dismissed 45 minutes ago stays hidden, while one
						// dismissed 60 or more minutes ago is shown again.
						if (difference.TotalMinutes < 60) {
							return false;
						}
						return true;
					} catch (Exception error) {
						return true;
					}


				} else {
					// Breaking news has not been dismissed
					return true;
				}
			}
			else
			{
				return false;
			}
		}
	}
}
