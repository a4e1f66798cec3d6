/*
 * Android implementation of the shared push-notification interfaces, registered with the
 * Xamarin.Forms DependencyService. Enabling, disabling and ranged fetches report back
 * asynchronously through small Java.Lang.Object callback classes that adapt native results to the
 * caller's Actions. Single lookups, marking and removal call the native manager directly.
 * ConvertPushNotification is the shared translation step, also used by PushBroadcastReceiver. It
 * turns a native IPushNotification plus its raw payload into the most specific shared model type
 * and attaches Android extras.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Java.Util;
using IxdaRia.Android;
using IxdaRia.Android.Exceptions;
using IxdaRia.Android.Models;
using LormeTix.Models;

[assembly: Xamarin.Forms.Dependency(typeof(LormeTix.Android.PushNotificationManager))]

namespace LormeTix.Android
{
	internal class PushNotificationManager : LormeTix.PushNotificationManager.ICommon, LormeTix.PushNotificationManager.IAndroid
	{
		#region Public Properties Implementations

		public bool IsPushNotificationsEnabled
		{
			get
			{
				return global::IxdaRia.Android.IxdaRia.PushNotificationManager.IsPushNotificationsEnabled;
			}
		}

		#endregion Public Properties Implementations

		#region Public Methods Implementations

		public void EnablePushNotificationsWithProjectId(string projectId, Action onSuccessAction, Action<Exception> onFailureAction)
		{
			global::IxdaRia.Android.IxdaRia.PushNotificationManager.EnablePushNotificationsWithProjectId(projectId, new TogglePushNotificationsCallback(onSuccessAction, onFailureAction));
		}

		public void DisablePushNotifications(Action onSuccessAction, Action<Exception> onFailureAction)
		{
			global::IxdaRia.Android.IxdaRia.PushNotificationManager.DisablePushNotifications(new TogglePushNotificationsCallback(onSuccessAction, onFailureAction));
		}

		/// <summary>
		/// Returns null whenever the conversion does, which includes a null native result or a
		/// missing raw payload for that id.
		/// </summary>
		public LormeTix.Models.PushNotification GetPushNotification(long id)
		{
			IPushNotification nativePush = global::IxdaRia.Android.IxdaRia.PushNotificationManager.GetPushNotificationById(id);
			return ConvertPushNotification(nativePush);
		}

		/// <summary>
		/// offset and limit go unchanged to the native range query; results arrive later through
		/// GetPushNotificationsByRangeCallback, not as a return value.
		/// </summary>
		public void GetPushNotificationsByRange(int offset, int limit, Action<IList<LormeTix.Models.PushNotification>> onSuccessAction, Action<Exception> onFailureAction)
		{
			global::IxdaRia.Android.IxdaRia.PushNotificationManager.GetPushNotificationsByRange(offset, limit, new GetPushNotificationsByRangeCallback(onSuccessAction, onFailureAction));
		}

		public void MarkAsOpened(long pushNotificationId)
		{
			global::IxdaRia.Android.IxdaRia.PushNotificationManager.MarkAsOpened(pushNotificationId);
		}

		public void RemovePushNotification(long pushNotificationId)
		{
			global::IxdaRia.Android.IxdaRia.PushNotificationManager.RemovePushNotification(pushNotificationId);
		}

		public void RemoveAllPushNotifications()
		{
			global::IxdaRia.Android.IxdaRia.PushNotificationManager.RemoveAllPushNotifications();
		}

		#endregion Public Methods Implementations

		#region Helper Methods

		/// <summary>
		/// Chooses the model type by the first non-empty field of the raw payload, checked in the
		/// order RichPushUrl, WebUrl, DeepLink, and falls back to a plain PushNotification. For
		/// example, a payload with both a WebUrl and a DeepLink yields a WebPushNotification
		/// carrying only the WebUrl. Returns null for a null input, and also when the native side
		/// has no raw payload for the notification's Id even though the notification itself exists.
		/// </summary>
		internal static LormeTix.Models.PushNotification ConvertPushNotification(IPushNotification nativePush)
		{
			if (nativePush == null)
			{
				return null;
			}

			PushNotificationPayload rawPayload = global::IxdaRia.Android.IxdaRia.PushNotificationManager
				.GetRawPushNotificationPayload(nativePush.Id);

			if (rawPayload == null)
			{
				return null;
			}

			if (!string.IsNullOrEmpty(rawPayload.RichPushUrl))
			{
				// CreatedDate is a Java Date whose Time counts milliseconds since the Unix epoch.
				// FromUnixTimeMilliseconds(...).UtcDateTime turns it into a DateTime of kind Utc,
				// so a Time of 1500 becomes 1.5 seconds after the epoch. A missing date becomes
				// default(DateTime) rather than null. The same conversion is repeated in all four
				// branches.
				return WithAndroidExtras(new LormeTix.Models.RichPushNotification(
					nativePush.Id,
					nativePush.SendingKey,
					nativePush.Title,
					nativePush.Message,
					nativePush.CustomData,
					nativePush.CreatedDate == null ? default(DateTime) : DateTimeOffset.FromUnixTimeMilliseconds(nativePush.CreatedDate.Time).UtcDateTime,
					nativePush.HasVibration,
					nativePush.IsOpened,
					rawPayload.RichPushUrl), nativePush);
			}

			if (!string.IsNullOrEmpty(rawPayload.WebUrl))
			{
				return WithAndroidExtras(new LormeTix.Models.WebPushNotification(
					nativePush.Id,
					nativePush.SendingKey,
					nativePush.Title,
					nativePush.Message,
					nativePush.CustomData,
					nativePush.CreatedDate == null ? default(DateTime) : DateTimeOffset.FromUnixTimeMilliseconds(nativePush.CreatedDate.Time).UtcDateTime,
					nativePush.HasVibration,
					nativePush.IsOpened,
					rawPayload.WebUrl), nativePush);
			}

			if (!string.IsNullOrEmpty(rawPayload.DeepLink))
			{
				return WithAndroidExtras(new LormeTix.Models.DeepPushNotification(
					nativePush.Id,
					nativePush.SendingKey,
					nativePush.Title,
					nativePush.Message,
					nativePush.CustomData,
					nativePush.CreatedDate == null ? default(DateTime) : DateTimeOffset.FromUnixTimeMilliseconds(nativePush.CreatedDate.Time).UtcDateTime,
					nativePush.HasVibration,
					nativePush.IsOpened,
					rawPayload.DeepLink), nativePush);
			}

			return WithAndroidExtras(new LormeTix.Models.PushNotification(
				nativePush.Id,
				nativePush.SendingKey,
				nativePush.Title,
				nativePush.Message,
				nativePush.CustomData,
				nativePush.CreatedDate == null ? default(DateTime) : DateTimeOffset.FromUnixTimeMilliseconds(nativePush.CreatedDate.Time).UtcDateTime,
				nativePush.HasVibration,
				nativePush.IsOpened), nativePush);
		}

		/// <summary>
		/// Attaches the Android-only extras (icon, sound, LED colour) that the shared model reads
		/// through PushNotification.Android.
		/// </summary>
		private static LormeTix.Models.PushNotification WithAndroidExtras(LormeTix.Models.PushNotification pushNotification, IPushNotification nativePush)
		{
			// Mutates and returns the same instance, so each branch above can wrap its constructor
			// call in a single expression.
			pushNotification.Android = new AndroidExtras(nativePush.IconAlias, nativePush.SoundAlias, nativePush.LedColor);
			return pushNotification;
		}

		#endregion Helper Methods

		#region Helper Classes

		/// <summary>
		/// Immutable holder: the values are captured from the native notification once, at
		/// conversion time, and exposed through get-only properties.
		/// </summary>
		private class AndroidExtras : LormeTix.Models.PushNotification.IAndroid
		{
			public AndroidExtras(string iconAlias, string soundAlias, string ledColor)
			{
				IconAlias = iconAlias;
				SoundAlias = soundAlias;
				LedColor = ledColor;
			}

			public string IconAlias { get; }

			public string SoundAlias { get; }

			public string LedColor { get; }
		}

		/// <summary>
		/// Adapts the caller's Actions to the native ICallback. Null Actions are skipped, and the
		/// native IxdaRiaError is passed on as the Exception.
		/// </summary>
		private class TogglePushNotificationsCallback : Java.Lang.Object, ICallback
		{
			#region Fields Declaration

			private Action onSuccessAction;

			private Action<Exception> onFailureAction;

			#endregion Fields Declaration

			#region Constructors

			public TogglePushNotificationsCallback(Action onSuccessAction, Action<Exception> onFailureAction)
			{
				this.onSuccessAction = onSuccessAction;
				this.onFailureAction = onFailureAction;
			}

			#endregion Constructors

			#region ICallback Implementation

			public void OnSuccess()
			{
				onSuccessAction?.Invoke();
			}

			public void OnFailure(IxdaRiaError error)
			{
				onFailureAction?.Invoke(error);
			}

			#endregion ICallback Implementation
		}

		private class GetPushNotificationsByRangeCallback : Java.Lang.Object, IResultCallback
		{
			#region Fields Declaration

			private Action<IList<LormeTix.Models.PushNotification>> onSuccessAction;

			private Action<Exception> onFailureAction;

			#endregion Fields Declaration

			#region Constructors

			public GetPushNotificationsByRangeCallback(Action<IList<LormeTix.Models.PushNotification>> onSuccessAction, Action<Exception> onFailureAction)
			{
				this.onSuccessAction = onSuccessAction;
				this.onFailureAction = onFailureAction;
			}

			#endregion Constructors

			#region IResultCallback Implementation

			/// <summary>
			/// With no success Action, the native list is neither read nor converted. Otherwise the
			/// Java object is cast to java.util.List, and each element is cast to IPushNotification
			/// and converted in index order. Entries whose raw payload is missing become null items
			/// rather than being dropped, so the result has the native list's Size.
			/// </summary>
			public void OnSuccess(Java.Lang.Object pushObject)
			{
				if (onSuccessAction == null)
				{
					return;
				}

				IList nativePushes = pushObject.JavaCast<IList>();
				IList<LormeTix.Models.PushNotification> xamarinPushes = new List<LormeTix.Models.PushNotification>(nativePushes.Size());

				for (int i = 0; i < nativePushes.Size(); i++)
				{
					IPushNotification nativePush = nativePushes.Get(i).JavaCast<IPushNotification>();
					xamarinPushes.Add(PushNotificationManager.ConvertPushNotification(nativePush));
				}

				onSuccessAction.Invoke(xamarinPushes);
			}

			public void OnFailure(IxdaRiaError error)
			{
				onFailureAction?.Invoke(error);
			}

			#endregion IResultCallback Implementation
		}

		#endregion Helper Classes
	}
}
