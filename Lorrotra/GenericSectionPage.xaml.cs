/*
 * Shows one section's articles: it loads the XAML layout, passes its article list and no-internet
 * views to the base page, binds a view model for the section, and hides the toolbar logo when
 * shown.
 */
using Plugin.Connectivity;
using Plugin.Settings;
using Lorrotra.ViewModels;
using Lorrotra.Utility;
using Lorrotra.Models;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Plugin.MediaManager;
using Plugin.Share.Abstractions;
using FFImageLoading.Forms;

namespace Lorrotra
{
    public partial class GenericSectionPage : SectionContentPage
    {
        public GenericSectionPage(Section section) : base(section)
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates the named views it passes.
            InitializeViews(ArticleListView, NoInternetView, null);

            BindingContext = new GenericSectionViewModel(section);

            Context.IsInfiniteScrollingEnabled = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            HideToolbarLogo();
        }
    }
}
