/*
 * Sets up a section page from XAML, binds it to a view model for its section, and hides the
 * toolbar logo whenever it appears.
 */
using Lorrotra.Utility;
using Lorrotra.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra
{
    public partial class PoliticalBackgroundSectionPage : SectionContentPage
    {
        public PoliticalBackgroundSectionPage(Section section) : base(section)
        {
            InitializeComponent();
            // Runs after InitializeComponent, which assigns the XAML-named views passed here.
            InitializeViews(ArticleListView, NoInternetView, null);

            this.BindingContext = new PoliticalBackgroundSectionViewModel(section);

            Context.IsInfiniteScrollingEnabled = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            HideToolbarLogo();
        }
    }
}
