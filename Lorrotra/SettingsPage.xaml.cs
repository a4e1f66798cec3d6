/*
 * Code-behind for the settings screen. It binds a SettingsViewModel, adds a platform-specific cell
 * showing the view model's WebId, and logs a page view to Google Analytics. The tap handlers for
 * newsletter, privacy policy and about each push a WebViewPage without a bottom toolbar and log
 * that visit. The email tap instead runs the view model's SendEmailCommand.
 */
using Xamarin.Forms;

namespace Lorrotra
{
    public partial class SettingsPage : ContentPage
    {
        IToolbarCustomizable NavigationToolbar;

        public SettingsPage(IToolbarCustomizable navigationToolbar)
        {
            InitializeComponent();
            // BindingContext must be set before InitializeWebIdCell, which reads WebId from it; in
            // the other order the cell text would be null.
            BindingContext = new SettingsViewModel();
            InitializeWebIdCell();
            NavigationToolbar = navigationToolbar;

            GoogleAnalyticsManager.Shared.Track_App_Page(AnalyticsScreenNames.Settings.Title());
        }

        void InitializeWebIdCell()
        {
            // Only iOS and Android get a WebId cell: iOS hides the disclosure indicator and
            // Android marks the cell as last. On other platforms WebIdSection is left unchanged.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    WebIdSection.Add(new NavigationCell()
                    {
                        Text = (BindingContext as SettingsViewModel)?.WebId,
                        ShouldDisplayDisclosureIndicator = false
                    });
                    break;
                case Device.Android:
                    WebIdSection.Add(new NavigationCell()
                    {
                        Text = (BindingContext as SettingsViewModel)?.WebId,
                        IsLastCell = true
                    });
                    break;
                default:
                    break;
            }
           
        }

        void Handle_Tapped_Newsletter(object sender, System.EventArgs e)
        {
            var page = new WebViewPage("https://www.newsportal.example/newsletter/?inapp=true", "NEWSLETTER")
            {
                Title = "NEWSLETTER",
                HasBottomToolbar = false,
            };
            // PushAsync is not awaited, so the analytics call below runs without waiting for the
            // navigation to complete.
            Navigation.PushAsync(page);

            GoogleAnalyticsManager.Shared.Track_App_Page(AnalyticsScreenNames.Newsletter.Title());
        }

        void Handle_Tapped_Email(object sender, System.EventArgs e)
        {
            var viewModel = BindingContext as SettingsViewModel;

			// Skips the tap when the binding context is not a SettingsViewModel or the command
			// reports that it cannot run.
			if (viewModel != null && viewModel.SendEmailCommand.CanExecute(null))
            {
                viewModel.SendEmailCommand.Execute(null);
            }
        }

        void Handle_Tapped_TermsAndConditions(object sender, System.EventArgs e)
        {
            string url = "";
            // OnPlatform sets url only on iOS or Android.
            Device.OnPlatform(
				iOS: () => { url = "https://www.newsportal.example/privacy-policy-ios.html?inapp=true"; },
        		Android: () => { url = "https://www.newsportal.example/privacy-policy-android.html?inapp=true"; }
        	);
            // On any other platform url stays empty, so the handler returns without navigating or
            // logging.
            if (string.IsNullOrEmpty(url))
                return;
            
            var page = new WebViewPage(url, "ΠΟΛΙΤΙΚΗ ΑΠΟΡΡΗΤΟΥ")
            {
                HasBottomToolbar = false
            };

            Navigation.PushAsync(page);

            GoogleAnalyticsManager.Shared.Track_App_Page(AnalyticsScreenNames.TermsAndConditions.Title());
        }

        void Handle_Tapped_About(object sender, System.EventArgs e)
        {
            var page = new WebViewPage("https://www.newsportal.example/about-the-app.html?inapp=true", "ΣΧΕΤΙΚΑ ΜΕ ΤΟ NEWS24/7 APP")
            {
                HasBottomToolbar = false
            };

            Navigation.PushAsync(page);

            GoogleAnalyticsManager.Shared.Track_App_Page(AnalyticsScreenNames.About.Title());
        }
    }
}
