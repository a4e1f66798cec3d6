/*
 * Bridges a Java push listener to a .NET event. The constructor creates the paired Java object
 * through JNI. Each OnPushReceived call wraps the notification in event args and raises Handler
 * with the sender stored at construction.
 */
#pragma warning disable 0169, 0649, 1591

namespace IxdaRia.Android.Push
{
	[global::Android.Runtime.Register ("mono/com/ixdaria/push/PushNotificationManager_PushNotificationListenerImplementor")]
	internal sealed class IPushNotificationManagerPushNotificationListenerImplementor : global::Java.Lang.Object, global::IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListener {
		/// <summary>
		/// Passed to handlers as the event source in place of this implementor object.
		/// </summary>
		object sender;
		public  System.EventHandler<global::IxdaRia.Android.Push.PushNotificationManagerPushNotificationEventArgs> Handler;

		public IPushNotificationManagerPushNotificationListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/ixdaria/push/PushNotificationManager_PushNotificationListenerImplementor", "()V"),
				global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java-side construction begun by StartCreateInstance, on the handle
			// that the base constructor took over.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public  void OnPushReceived (global::IxdaRia.Android.Models.IPushNotification p0)
		{
			// Reading Handler once into a local means the null check and the call see the same
			// delegate, even if Handler is reassigned in between.
			System.EventHandler<PushNotificationManagerPushNotificationEventArgs> handler = Handler;
			if (handler != null)
				handler (this.sender, new PushNotificationManagerPushNotificationEventArgs (p0));
		}

		internal static bool __IsEmpty (IPushNotificationManagerPushNotificationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
#pragma warning restore 0169, 0649, 1591
