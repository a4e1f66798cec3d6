/*
 * Base receiver for native push events that turns each native notification into the shared model
 * and gives a subclass the first chance to handle it. Each sealed override converts the payload
 * with PushNotificationManager.ConvertPushNotification and calls the matching virtual hook. Only
 * when the hook returns false does it forward the notification to PushNotifier and then to the
 * native base handling. Subclasses override the bool-returning hooks; returning true suppresses
 * both the shared message and the native default behaviour.
 */
using System;
using Android.Content;
using LormeTix;
using LormeTix.Models;

namespace LormeTix.Android
{
	public class PushBroadcastReceiver : global::IxdaRia.Android.Push.PushBroadcastReceiver
	{
		#region Protected Methods

		/// <summary>
		/// The conversion can return null when the native side has no raw payload for the id. The
		/// hook then receives null, NotifyPushNotifier sends nothing, and the native base handling
		/// still runs.
		/// </summary>
		protected sealed override void OnPushNotificationReceived(Context context, global::IxdaRia.Android.Models.IPushNotification nativePush)
		{
			System.Console.WriteLine("XamarinRENNEDOR: OnPushNotificationReceived called.");

			LormeTix.Models.PushNotification pushNotification = PushNotificationManager.ConvertPushNotification(nativePush);

			if (!OnPushNotificationReceived(context, pushNotification))
			{
				NotifyPushNotifier(pushNotification);

				base.OnPushNotificationReceived(context, nativePush);
			}
		}

		protected virtual bool OnPushNotificationReceived(Context context, LormeTix.Models.PushNotification pushNotification)
		{
			return false;
		}

		protected sealed override void OnNotificationOpened(Context context, global::IxdaRia.Android.Models.IPushNotification nativePush)
		{
			System.Console.WriteLine("XamarinRENNEDOR: OnNotificationOpened called.");

			LormeTix.Models.PushNotification pushNotification = PushNotificationManager.ConvertPushNotification(nativePush);

			if (!OnNotificationOpened(context, pushNotification))
			{
				NotifyPushNotifier(pushNotification);

				base.OnNotificationOpened(context, nativePush);
			}
		}

		protected virtual bool OnNotificationOpened(Context context, LormeTix.Models.PushNotification pushNotification)
		{
			return false;
		}

		/// <summary>
		/// Closing is the one event not reported to PushNotifier; only the hook and the native base
		/// handling see it.
		/// </summary>
		protected sealed override void OnNotificationClosed(Context context, global::IxdaRia.Android.Models.IPushNotification nativePush)
		{
			System.Console.WriteLine("XamarinRENNEDOR: OnNotificationClosed called.");

			LormeTix.Models.PushNotification pushNotification = PushNotificationManager.ConvertPushNotification(nativePush);

			if (!OnNotificationClosed(context, pushNotification))
			{
				base.OnNotificationClosed(context, nativePush);
			}
		}

		protected virtual bool OnNotificationClosed(Context context, LormeTix.Models.PushNotification pushNotification)
		{
			return false;
		}

		protected sealed override void OnRichNotificationOpened(Context context, global::IxdaRia.Android.Models.IRichPushNotification nativePush)
		{
			System.Console.WriteLine("XamarinRENNEDOR: OnRichNotificationOpened called.");

			// The explicit cast relies on ConvertPushNotification building a RichPushNotification,
			// which it does when the raw payload carries a RichPushUrl. A null result passes
			// through the cast unchanged.
			LormeTix.Models.RichPushNotification richPushNotification = (LormeTix.Models.RichPushNotification)PushNotificationManager.ConvertPushNotification(nativePush);

			if (!OnRichNotificationOpened(context, richPushNotification))
			{
				NotifyPushNotifier(richPushNotification);

				base.OnRichNotificationOpened(context, nativePush);
			}
		}

		protected virtual bool OnRichNotificationOpened(Context context, LormeTix.Models.RichPushNotification pushNotification)
		{
			return false;
		}

		#endregion Protected Methods

		#region Helpers

		/// <summary>
		/// The message name and payload shape depend on the runtime type, tested in this order.
		/// Rich pushes send a (Title, Message, Url) tuple and deep-link pushes send a (Title,
		/// Message) tuple. Any other non-null notification is sent as the object itself, and null
		/// sends nothing.
		/// </summary>
		private void NotifyPushNotifier(LormeTix.Models.PushNotification pushNotification)
		{
			if (pushNotification is LormeTix.Models.RichPushNotification)
			{
				var richPushNotification = (LormeTix.Models.RichPushNotification)pushNotification;

				PushNotifier.Shared.SendMessage("RichPushNotificationReceived", Tuple.Create<string, string, string>(richPushNotification.Title, richPushNotification.Message, richPushNotification.Url));
			}
			else if (pushNotification is LormeTix.Models.DeepPushNotification)
			{
				var deepPushNotification = (LormeTix.Models.DeepPushNotification)pushNotification;

				PushNotifier.Shared.SendMessage("DeepLinkPushNotificationReceived", Tuple.Create<string, string>(deepPushNotification.Title, deepPushNotification.Message));
			}
			else if (pushNotification != null)
			{
				PushNotifier.Shared.SendMessage("PushNotificationReceived", pushNotification);
			}
		}

		#endregion Helpers
	}
}
