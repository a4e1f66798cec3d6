/*
 * Shows a section's article stream through a StreamViewModel, and can scroll the article list back
 * to its first article.
 */
using Lorrotra.ViewModels;
using Lorrotra.Widgets;
using Xamarin.Forms;

namespace Lorrotra
{
	public partial class StreamPage : SectionContentPage
	{
	    public StreamViewModel ViewModel => BindingContext as StreamViewModel;

		public StreamPage(Section section) : base(section)
		{
			InitializeComponent();

		    BindingContext = new StreamViewModel(section);
            InitializeViews(ArticleListView, NoInternetView, BreakingNews);
            Context.IsInfiniteScrollingEnabled = true;
		}

		public void ResetList()
		{
		    // The count check keeps ArticleList[0] from throwing when the list is empty.
		    if (ArticleListView != null && ViewModel.ArticleList.Count > 0)
		        ArticleListView.ScrollTo(ViewModel.ArticleList[0], ScrollToPosition.MakeVisible, true);
		}
	}
}
