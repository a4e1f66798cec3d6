/*
 * Forwards each shared sync request straight to the matching method of the native static
 * SyncManager, registered with the Xamarin.Forms DependencyService. No result or callback is
 * returned to the caller.
 */
using IxdaRia.Android;

[assembly: Xamarin.Forms.Dependency(typeof(LormeTix.Android.SyncManager))]

namespace LormeTix.Android
{
	internal class SyncManager : ISyncManager
	{
		#region Public Methods Implementation

		public void FetchApplicationChannels()
		{
			global::IxdaRia.Android.IxdaRia.SyncManager.FetchApplicationChannels();
		}

		public void SyncDeviceInfo()
		{
			global::IxdaRia.Android.IxdaRia.SyncManager.SyncDeviceInfo();
		}

		public void SyncPushNotificationReports()
		{
			global::IxdaRia.Android.IxdaRia.SyncManager.SyncPushNotificationReports();
		}

		public void SyncSubscribedChannels()
		{
			global::IxdaRia.Android.IxdaRia.SyncManager.SyncSubscribedChannels();
		}

		public void SyncTags()
		{
			global::IxdaRia.Android.IxdaRia.SyncManager.SyncTags();
		}

		public void SyncAll()
		{
			global::IxdaRia.Android.IxdaRia.SyncManager.SyncAll();
		}

		#endregion Public Methods Implementation
	}
}
