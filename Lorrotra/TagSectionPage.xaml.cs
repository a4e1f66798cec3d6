/*
 * Shows one section's articles through a GenericSectionViewModel with infinite scrolling turned
 * on, and hides the toolbar logo whenever the page appears.
 */
using Lorrotra.ViewModels;
using Plugin.GoogleAnalytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TagSectionPage : SectionContentPage
	{
		public TagSectionPage (Section section) : base(section)
		{
			InitializeComponent ();
			// InitializeComponent must run first so the XAML-named views exist before they are
			// passed to the base class.
			InitializeViews (ArticleListView, NoInternetView);

			BindingContext = new GenericSectionViewModel (section);

			Context.IsInfiniteScrollingEnabled = true;

		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			HideToolbarLogo();
		}

	}
}
