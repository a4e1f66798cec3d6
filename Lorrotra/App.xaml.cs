/*
 * Starts the app on a TabBarPage, initializes the IxdaRia SDK, and once that succeeds subscribes
 * the device to two push channels. On Android, push is first enabled with a project id if it is
 * not already on, and subscription runs after that. iOS and Windows go straight to subscription.
 * The lifecycle overrides keep PushManager.Shared.IsInForeground matching whether the app is
 * visible.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LormeTix;
using LormeTix.Models;

namespace Lorrotra
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class App : Application
	{
		public static double ScreenWidth;
		public static double ScreenHeight;

		public App()
		{
			InitializeComponent();

			MainPage = new TabBarPage();

			InitializeRENNEDOR();
		}

		private void InitializeRENNEDOR()
		{
			IxdaRia.Initialize("YOUR_APP_ID", "YOUR_APP_SECRET", () =>
			{
				var pushManager = PushManager.Shared;
				// The subscription step is reached on this path either from the enable callback or
				// right away when push is already enabled.
				if (Device.RuntimePlatform.Equals(Device.Android))
				{
					// In Android only, you also need to register to GCM.
                    if(!IxdaRia.PushNotificationManager.Android.IsPushNotificationsEnabled)
					    IxdaRia.PushNotificationManager.Android.EnablePushNotificationsWithProjectId("YOUR_GCM_PROJECT_ID", 
                        () =>
                            {
                                PreEnablePushOptions();
                            });
                    else
                        PreEnablePushOptions();
				}
				else
				{
					// In iOS and Windows phone you do not need to perform additional actions here
                    PreEnablePushOptions();
				}
			},
			onFailureAction:
			() =>
			{
			});
		}

		protected override void OnStart()
		{
			// Handle when your app starts
			// The push manager outlives an app that went to sleep in the same process; a new start is in front.
			PushManager.Shared.IsInForeground = true;
		}

		/// <summary>
		/// Marks the app as in the background so the shared push manager can tell when it is not
		/// visible.
		/// </summary>
		protected override void OnSleep()
		{
			PushManager.Shared.IsInForeground = false;
		}

		protected override void OnResume()
		{
			PushManager.Shared.IsInForeground = true;
		}

		private async Task PreEnablePushOptions()
		{
			// If the user changed both channel settings, nothing is subscribed. If only one
			// changed, the loop below still runs but subscribes only the other channel.
			if (StorageManager.Shared.IsInformativePushUserChanged && StorageManager.Shared.IsBreakingNewsUserChanged)
				return;

            var informativePushChannel = new Channel("informative_push");
            var breakingNewsChannel = new Channel("breaking_news");

			int waitCount = 0;
            bool isInformativeSubscribed = false;
            bool IsBreakingNewsSubscribed = false;

			// Makes at most four passes, with a 3-second delay between them, so it waits no more
			// than about 9 seconds. For example, the fourth pass starts with waitCount 3 and
			// breaks before any further delay.
			while (true)
            {
                isInformativeSubscribed = IxdaRia.ChannelManager.IsSubscribedToChannel(informativePushChannel);
				if (!StorageManager.Shared.IsInformativePushUserChanged && !isInformativeSubscribed)
				{
					// The return value of AddSubscribedChannels is used as the channel's new
					// subscribed state for the exit check.
					isInformativeSubscribed = IxdaRia.ChannelManager.AddSubscribedChannels(informativePushChannel);
				}

                IsBreakingNewsSubscribed = IxdaRia.ChannelManager.IsSubscribedToChannel(breakingNewsChannel);
				if (!StorageManager.Shared.IsBreakingNewsUserChanged && !IsBreakingNewsSubscribed)
				{
                    IsBreakingNewsSubscribed = IxdaRia.ChannelManager.AddSubscribedChannels(breakingNewsChannel);
				}

				// A channel the user changed and is not subscribed to keeps its flag false, so in
				// that case the loop always runs all four passes.
				if (isInformativeSubscribed && IsBreakingNewsSubscribed || waitCount >= 3)
					break;

				await Task.Delay(3000);
				waitCount++;
			}
		}
	}
}
