/*
 * Keeps toolbar settings for a navigation page (logo image, left toolbar item and logo-click
 * command) in public members that other code sets and reads. Appearing and list-reset calls reach
 * the top page by testing it against known page types one cast at a time. A routing effect with a
 * fixed effect name is declared alongside.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Lorrotra
{
    public class CustomNavigationPage : NavigationPage, IToolbarCustomizable
    {        
        public ICommand LogoClickedCommand;

        //this is located on the left toolbar item
        public ToolbarItem LeftToolbarItem { get; set; }

        //logo image
        public FileImageSource Logo { get; set; }

        public CustomNavigationPage()
        {
        }

        public CustomNavigationPage(Page root) : base(root)
        {
        }

        public void NotifyAppearing()
        {
            // Runs this page's own appearing logic first, then forwards only to the two page types
            // checked below.
            OnAppearing();

            MyArticlesPage myArticlesPage = CurrentPage as MyArticlesPage;
            if (myArticlesPage != null)
                myArticlesPage.NotifyAppearing();

            NewspaperSectionPage newpapersPage = CurrentPage as NewspaperSectionPage;
            if (newpapersPage != null)
                newpapersPage.NotifyAppearing();
        }

        public void SetIcon(BindableObject bindable, FileImageSource icon)
        {
            // The title icon goes on the given bindable, which need not be this page, while Logo
            // still records it here.
            NavigationPage.SetTitleIcon(bindable, icon);

            Logo = icon;
        }

        public void SetLeftToolbarItem(ToolbarItem leftToolbarItem)
        {
            LeftToolbarItem = leftToolbarItem;
        }

        public void SetOnIconClicked(ICommand command)
        {
            LogoClickedCommand = command;
        }

        public bool IsNavigationStackAtRoot()
        {
            // An empty stack also counts as at root.
            return Navigation.NavigationStack.Count <= 1;
        }

        public void ResetNavigationStack()
        {
            // Not awaited, so the pop may still be running on return.
            Navigation.PopToRootAsync(false);
        }

        public void TryResetList()
        {
            // Each type test is independent; if the top page matches none of them, nothing is
            // reset.
            SectionContentPage sectionContentPage = CurrentPage as SectionContentPage;
            if (sectionContentPage != null)
            {
                sectionContentPage.ResetList();
            }

            MyArticlesPage myArticlesPage = CurrentPage as MyArticlesPage;
            if (myArticlesPage != null)
            {
                myArticlesPage.ResetList();
            }

            StreamPage streamPage = CurrentPage as StreamPage;
            if (streamPage != null)
            {
                streamPage.ResetList();
            }

            NewspaperSectionPage newspaperSectionPage = CurrentPage as NewspaperSectionPage;
            if (newspaperSectionPage != null)
            {
                newspaperSectionPage.ResetList();
            }
        }

        Page GetNavigationRootPage()
        {
            return Navigation.NavigationStack[0];
        }
    }

    public class FocusEffect : RoutingEffect
    {
        public FocusEffect() : base("CYREDOR.FocusEffect")
        {
            
        }
    }
}
