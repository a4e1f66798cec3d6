using System;

namespace IxdaRia.Android.Push
{
	/// <summary>
	/// Carries the push handed to PushNotificationListener.onPushReceived to the Handler of the
	/// listener implementor.
	/// </summary>
	public class PushNotificationManagerPushNotificationEventArgs : global::System.EventArgs
	{
		public PushNotificationManagerPushNotificationEventArgs (global::IxdaRia.Android.Models.IPushNotification p0)
		{
			this.p0 = p0;
		}

		global::IxdaRia.Android.Models.IPushNotification p0;
		public global::IxdaRia.Android.Models.IPushNotification P0 {
			get { return p0; }
		}
	}
}
