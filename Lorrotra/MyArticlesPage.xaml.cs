using System;
using Lorrotra.Pages;
using Lorrotra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
	/// <summary>
	/// The saved articles, newest first; reloaded from storage each time the tab appears.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyArticlesPage : BaseContentPage<MyArticlesViewModel>
	{
		public MyArticlesPage()
		{
			InitializeComponent();
			ViewModel.SectionTitle = "ΤΑ ΑΡΘΡΑ ΜΟΥ";
			Title = ViewModel.SectionTitle;
		}

		public async void NotifyAppearing()
		{
			await ViewModel.LoadArticleListAsync();
			// The model replaces its list on each load without notifying, so the new one is set here.
			ArticleListView.ItemsSource = ViewModel.ArticleList;
		}

		public void ResetList()
		{
			if (ViewModel.ArticleList.Count > 0)
				ArticleListView.ScrollTo(ViewModel.ArticleList[0], ScrollToPosition.MakeVisible, true);
		}

		void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			var entry = e.SelectedItem as FeedEntry;
			if (entry == null)
				return;

			ArticleListView.SelectedItem = null;
			var page = new ArticlePage
			{
				BindingContext = entry,
			};
			page.InitializeElementsIfNeeded();
			page.SetupArticleWebView(true);
			page.SetupLoaderAsync();
			Navigation.PushAsync(page);
		}

		void Handle_RemoveClicked(object sender, EventArgs e)
		{
			var entry = (sender as MenuItem)?.CommandParameter as FeedEntry;
			if (entry != null)
				ViewModel.RemoveArticle(entry);
		}
	}
}
