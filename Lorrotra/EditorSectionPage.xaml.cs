/*
 * Shows a section's articles: it passes the page's list and no-internet views to the base page,
 * binds a generic section view model, and enables infinite scrolling.
 */
using Xamarin.Forms;
using Lorrotra.ViewModels;
using Lorrotra.Widgets;

namespace Lorrotra
{
	public partial class EditorSectionPage : SectionContentPage
	{
        public EditorSectionPage (Section section) : base(section)
		{
			InitializeComponent ();

            // Runs after InitializeComponent, which creates the XAML-named views passed here.
            InitializeViews(ArticleListView, NoInternetView);
			BindingContext = new GenericSectionViewModel(section);
			Context.IsInfiniteScrollingEnabled = true;
		}
	}
}
