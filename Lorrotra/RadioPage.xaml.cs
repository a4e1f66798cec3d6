using System;

using Xamarin.Forms;
using Plugin.Share;
using Plugin.Share.Abstractions;

using Plugin.MediaManager;
using Plugin.MediaManager.Abstractions.Enums;
using Lorrotra.Widgets;
using Lorrotra.ViewModels;
using System.Net.Http;

namespace Lorrotra
{
	public partial class RadioPage : ContentPage
	{

		// AdMob ad
		AdView RadioAdView;


		// Radio playback status
		bool IsRadioPlaying;

		// Whether the ring's timer runs
		bool IsStrokeEffectRunning;

		// Constructor function
		public RadioPage()
		{
			// Initialize
			InitializeComponent();

			// Create view model
			BindingContext = new RadioViewModel();

			// Initialize toolbar items
			InitializeToolbarItems();

			// Initialize ad layout
			InitializeAd();


			// Initial status
			IsRadioPlaying = false;


			// Detect changes in player status for iOS, and change status of status button
            if (Device.RuntimePlatform != Device.Android)
            {
                // On every platform except Android, the player's own status drives the button. Any
                // status other than Playing, including buffering, shows the play icon.
                CrossMediaManager.Current.StatusChanged += (object sender, Plugin.MediaManager.Abstractions.EventArguments.StatusChangedEventArgs e) =>
                {
                    if (e.Status == MediaPlayerStatus.Playing)
                    {
                        // StatusChanged may come from a background thread, so only the image
                        // change is sent to the main thread. The flag is set right away so the
                        // timer started below sees the new value.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            TogglePlaybackButton.Image = "pause.png";
                        });

                        IsRadioPlaying = true;
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            TogglePlaybackButton.Image = "play.png";
                        });

                        IsRadioPlaying = false;
                    }

                    // Initialize stroke effect animation
                    InitializePlayerStrokeEffect();
                };
            }
            // Detect changes in player status for Android, and change status of status button
            else
            {
                // On Android, the station's own started and stopped events drive the button
                // instead.
                RadioManager.Shared.AndroidManager.RadioStarted += (s, e) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        TogglePlaybackButton.Image = "pause.png";
                    });

                    IsRadioPlaying = true;

                    // Initialize stroke effect animation
                    InitializePlayerStrokeEffect();
                };

                RadioManager.Shared.AndroidManager.RadioStopped += (s, e) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        TogglePlaybackButton.Image = "play.png";
                    });

                    IsRadioPlaying = false;

                    // Initialize stroke effect animation
                    InitializePlayerStrokeEffect();
                };
            }
        }

        // OnAppearing
        protected override void OnAppearing()
		{
			base.OnAppearing();

			// The banner is only added if it is not there already, because OnAppearing runs each
			// time the page comes back into view.
			if (!InnerBannerAdLayout.Children.Contains(RadioAdView))
				InnerBannerAdLayout.Children.Add(RadioAdView);

			// The connection is made on every appearance, not once in the constructor.
			RadioManager.Shared.Connect();

			UpdateCurrentSongLabel();
		}



		/* START OF CONTROLS CONTENT ************************************************************************/

		// Button click function to toggle current player status to play or stop
		void Handle_TogglePlaybackClicked(object sender, EventArgs e)
		{

			// If status is playing, stop playback
            if (RadioManager.Shared.IsPlaying)
			{
                // On Android the button and ring are updated at once, before Stop runs.
                // RadioStopped later sets the same state again.
                if (Device.RuntimePlatform.Equals(Device.Android))
                {
                    TogglePlaybackButton.Image = "play.png";
                    IsRadioPlaying = false;

                    // Initialize stroke effect animation
                    InitializePlayerStrokeEffect();
                }

				(BindingContext as RadioViewModel)?.Stop();
			}
			// If status is paused or stopped, start playback
			else
			{
                // The same early update before Play. If playback never starts, the pause icon
                // stays until RadioStopped arrives.
                if (Device.RuntimePlatform.Equals(Device.Android))
                {
                    TogglePlaybackButton.Image = "pause.png";
                    IsRadioPlaying = true;

                    // Initialize stroke effect animation
                    InitializePlayerStrokeEffect();
                }
                (BindingContext as RadioViewModel)?.Play();
			}
		}

		// On click play (no practical use, as its better to use the toggle one as it is)
		void Handle_PlayClicked(object sender, EventArgs e)
		{
			
		}


		// On click stop
		void Handle_StopClicked(object sender, EventArgs e)
		{
			(BindingContext as RadioViewModel)?.Stop();
		}

		void UpdateCurrentSongLabel()
		{

		}

		/* END OF CONTROLS CONTENT **************************************************************************/


		// Initialize the toolbar items
		void InitializeToolbarItems()
		{
			// One close item is shared by every web page opened from this toolbar. It closes
			// whichever modal page is on top.
			ToolbarItem closeToolbarItem = new ToolbarItem
			{
				Text = "CloseMainMenu",
				Icon = "close.png",
				Command = new Command((obj) =>
				{
					// Pop/Close webview page
					Navigation.PopModalAsync();
				})
			};

			// Create "Program" toolbar menu item
			ToolbarItem ProgramToolbarItem = new ToolbarItem
			{
				Text = string.Format("Radio Program"),
				Icon = "calendar.png",
				Command = new Command((obj) =>
				{
					WebViewPage webview = new WebViewPage("https://www.radio-station.example/player/?app=true&action=program", "ΠΡΟΓΡΑΜΜΑ");
					webview.HasBottomToolbar = false;

					webview.ToolbarItems.Add(closeToolbarItem);
					// This script runs after the page finishes loading, so it selects the program
					// section of the player page.
					webview.OnEndNavigatingScript = "onClickRadioMenu('program')";
					Navigation.PushModalAsync(new CustomNavigationPage(webview));

				})
			};

			// Create "Contact" toolbar menu item
			ToolbarItem ContactToolbarItem = new ToolbarItem
			{
				Text = string.Format("Radio Contact"),
				Icon = "contact.png",
				Command = new Command((obj) =>
				{
					WebViewPage webview = new WebViewPage("https://www.radio-station.example/player/?app=true&action=contact", "ΕΠΙΚΟΙΝΩΝΙΑ");
					webview.HasBottomToolbar = false;

					webview.ToolbarItems.Add(closeToolbarItem);
					// Same as the program page, but it selects the contact section.
					webview.OnEndNavigatingScript = "onClickRadioMenu('contact')";
					Navigation.PushModalAsync(new CustomNavigationPage(webview));
				})
			};

			// Create "CallContact" toolbar menu item
			ToolbarItem CallContactToolbarItem = new ToolbarItem
			{
				Text = string.Format("Radio Phone Call"),
				Icon = "phone.png",
				Command = new Command((obj) =>
				{
					// This hands the number to the platform dialer. Nothing is called without the
					// user confirming it there.
					Device.OpenUri(new Uri("tel://2100000000"));
				})
			};

			// The items appear in this order. The close item is not added to this page.
			ToolbarItems.Add(ProgramToolbarItem);
			ToolbarItems.Add(ContactToolbarItem);
			ToolbarItems.Add(CallContactToolbarItem);
		}

		// Initialize ad
		void InitializeAd()
		{
			// Ad view object
			RadioAdView = new AdView
			{
				//Ad Id
				AdUnitId = "/YOUR_NETWORK_CODE/YOUR_AD_UNIT_ID",

				// Width and height request
				HeightRequest = 250,
				WidthRequest = 300,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center
			};
		}

        // Initialize stroke effect animation based on playing status
        void InitializePlayerStrokeEffect()
        {
            // One timer at a time: it ticks every 0.5 s and turns the ring 45 degrees over 500 ms,
            // so one full turn takes 4 s. It keeps going while IsRadioPlaying is true and ends on
            // the first tick after it turns false, resetting the ring to 0.
            if (IsStrokeEffectRunning)
                return;
            IsStrokeEffectRunning = true;
            Device.StartTimer(TimeSpan.FromSeconds(.5), () =>
            {
                if (IsRadioPlaying)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // RelRotateTo adds to the current angle, so a tick that lands before the
                        // previous animation finishes keeps the turn going instead of restarting
                        // it.
                        StrokeImage.RelRotateTo(45, 500);
                    });

                    return true;
                }

                IsStrokeEffectRunning = false;
                Device.BeginInvokeOnMainThread(() =>
                {
                  // This runs once when the timer ends, so the ring stops upright.
                  StrokeImage.Rotation = 0;
                });

                return false;
            });
        }
    }
}
