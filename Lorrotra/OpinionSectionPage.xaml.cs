/*
 * Sets up an opinion section page that binds an opinion view model with infinite scrolling enabled
 * and hides the toolbar logo whenever it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Lorrotra.ViewModels;

namespace Lorrotra
{
	public partial class OpinionSectionPage : SectionContentPage
    {
		public OpinionSectionPage(Section section) : base(section)
        {
			InitializeComponent ();
            // Must follow InitializeComponent, which creates the XAML-named ArticleListView and
            // NoInternetView.
            InitializeViews(ArticleListView, NoInternetView, null);
            BindingContext = new OpinionSectionViewModel(section);
            Context.IsInfiniteScrollingEnabled = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            HideToolbarLogo();
        }
    }
}
