/*
 * Shows a list made of a search row, the given sections and two fixed link rows, and routes taps
 * on them. Picking a section closes the modal page and hands the section to the caller's callback.
 * Closing without a pick hands it null. Link rows open another app or its store page, the system
 * browser, or an in-app web view, and the search row or search entry pushes a search page. Before
 * a child page is pushed, the shared toolbar's icon and left item are cleared, and OnAppearing
 * puts the settings item and close button back when this page shows again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Lorrotra.Pages;
using Lorrotra.Utility;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lorrotra.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SectionListPage: LogoContentPage
    {
        IToolbarCustomizable NavigationToolbar;
        ToolbarItem settingsToolbarItem;
        ToolbarItem closeToolbarItem;
        /// <summary>
        /// Row order is fixed: the search row at index 0, then the sections in the order passed,
        /// then the two link rows.
        /// </summary>
        List<ISectionListDisplayable> SectionListItems;

        Action<Section> ChooseSectionAction;

        public SectionListPage(List<Section> sections, Action<Section> chooseSectionAction, IToolbarCustomizable navigationToolbar)
        {
            InitializeComponent();
            InitializeToolbarIcons();

            SectionListItems = new List<ISectionListDisplayable>();
            SectionListItems.Add(new SectionListSearchBarItem());
            SectionListItems.AddRange(sections);
            SectionListItems.Add(new SectionListLinkItem
            {
                Title = "ΑΘΛΗΤΙΚΑ",
                Url = ArticleManager.ObvatiaStoreUrl,
                ShouldLoadInSystemBrowser = true
            });
            SectionListItems.Add(new SectionListLinkItem
            {
                Title = "ΚΑΙΡΟΣ",
                Url = ArticleManager.WeatherUrl,
                ShouldLoadInAppBrowser = true
            });

            SectionListView.ItemsSource = SectionListItems;

            ChooseSectionAction = chooseSectionAction;
            NavigationToolbar = navigationToolbar;

            NavigationToolbar.SetLeftToolbarItem(settingsToolbarItem);
            ToolbarItems.Add(closeToolbarItem);
            Title = "ΕΝΟΤΗΤΕΣ";
        }

        protected override void OnAppearing()
        {
            // Runs again when returning from a pushed page, so it restores what OpenSettings and
            // the tap handlers removed or nulled.
            NavigationToolbar.SetLeftToolbarItem(settingsToolbarItem);

            // The constructor already added the close button, so this check keeps the first
            // appearance from adding a second copy.
            if(!ToolbarItems.Contains(closeToolbarItem))
            {
                ToolbarItems.Add(closeToolbarItem);
            }
        }

        void InitializeToolbarIcons()
        {
            closeToolbarItem = new ToolbarItem()
            {
                Text = "CloseMainMenu",
                Icon = "close.png",
                Command = new Command((obj) =>
                    {
                        Close();
                    })
            };

            settingsToolbarItem = new ToolbarItem()
            {
                Text = "Settings",
                Icon = "settings.png",
                Command = new Command((obj) =>
                    {
                        OpenSettings();
                    })
            };
        }

        void OpenSettings()
        {
            // Clears the close button too, so the settings page does not show this page's toolbar
            // items; OnAppearing adds it back.
            this.ToolbarItems.Clear();
            NavigationToolbar.SetIcon(this, null);
            NavigationToolbar.SetLeftToolbarItem(null);

            Navigation.PushAsync(new SettingsPage(NavigationToolbar));
        }

        void Close()
        {
            // The callback gets null here, so every close without a section reports "no choice" to
            // the caller.
            Navigation.PopModalAsync();
            ChooseSectionAction.Invoke(null);
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if(sender is ListView &&  ((ListView)sender).SelectedItem is Section)
            {
                Section section = (sender as ListView).SelectedItem as Section;

                // Close already invokes the callback with null, so the caller receives null first
                // and then this section.
                Close();
                ChooseSectionAction.Invoke(section);
                GoogleAnalyticsManager.Shared.Track_App_Page(section.Title);
            }

            if(sender is ListView && ((ListView)sender).SelectedItem is SectionListLinkItem)
            {
                SectionListLinkItem selectedLinkItem = ((ListView)sender).SelectedItem as SectionListLinkItem;

                // The first link row matches here before its ShouldLoadInSystemBrowser flag is
                // checked. It tries the app URL first and opens the store page only if the launch
                // reports failure.
                if(selectedLinkItem.Url == ArticleManager.ObvatiaStoreUrl)
                {
                    bool launched = DeviceUtils.LaunchApp(ArticleManager.ObvatiaAppUrl);
                    if(!launched)
                    {
                        DeviceUtils.LaunchAppStore(ArticleManager.ObvatiaStoreUrl);
                    }
                }
                else if(selectedLinkItem.ShouldLoadInSystemBrowser)
                {
                    Device.OpenUri(new Uri(selectedLinkItem.Url));
                    Close();
                }
                else if(selectedLinkItem.ShouldLoadInAppBrowser)
                {
                    WebViewPage page = new WebViewPage(selectedLinkItem.Url, selectedLinkItem.Title);
                    page.HasBottomToolbar = false;
                    NavigationToolbar.SetIcon(this, null);
                    NavigationToolbar.SetLeftToolbarItem(null);
                    Navigation.PushAsync(page);
                    // Clearing the selection lets the same row be tapped again, since these checks
                    // read SelectedItem rather than the tapped item.
                    SectionListView.SelectedItem = null;
                }
            }

            if(sender is ListView && ((ListView)sender).SelectedItem is SectionListSearchBarItem)
            {
                SearchPage searchPage = new SearchPage(null, NavigationToolbar);
                Navigation.PushAsync(searchPage);

                (sender as ListView).SelectedItem = null;
            }
        }

        void Handle_SearchBarTextEntryFocused(object sender, FocusEventArgs e)
        {
            // Only Android redirects focus to a search page. On other platforms the entry keeps
            // focus, and Completed pushes the search with the typed text.
            if(Device.RuntimePlatform.Equals(Device.Android))
            {
                if (sender is Entry)
                {
                    Device.BeginInvokeOnMainThread(() => {
                        (sender as Entry).Unfocus();
                    });

                    SearchPage searchPage = new SearchPage(null, null);
                    NavigationToolbar.SetIcon(this, null);
                    NavigationToolbar.SetLeftToolbarItem(null);
                    Navigation.PushAsync(searchPage);
                }
            }
        }

        void Handle_SearchBarTextEntryCompleted(object sender, EventArgs e)
        {
            // The typed text becomes the initial query. The toolbar is passed as null, unlike the
            // search-row path.
            SearchPage searchPage = new SearchPage(((Entry)sender).Text, null);
            Navigation.PushAsync(searchPage);
        }
    }
}
