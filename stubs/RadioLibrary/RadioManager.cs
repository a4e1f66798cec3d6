// Stand-in for the radio library's Java side (co.pririnor.library.radio.RadioManager): one manager
// per app (with), its listeners, connect / disconnect of the player service, start and stop of a
// stream with the listeners called on the main loop in order (connected, loading, started /
// stopped; error for a stream URL that cannot be played), isPlaying, and the playback notification
// built from the app's RadioNotification getters: its layout with title, image and the play/pause
// icon of the state, whose play/pause and close buttons send the actions below as broadcasts.
// The device's audio output is not rebuilt: a started stream is played to nothing.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Java.Interop;

namespace RadioLibrary
{
	[JavaClass("co/pririnor/library/radio/RadioManager", "co/pririnor/library/radio/IRadioManager")]
	public class RadioManager
	{
		/// <summary>The broadcasts of the notification's buttons (those the app's receiver filters).</summary>
		public const string ActionPlayPause = "gr.lorrotra.radio.intent.action.ACTION_PLAY_PAUSE";
		public const string ActionClose = "gr.lorrotra.radio.intent.action.ACTION_CLOSE";
		/// <summary>The id the playback notification is posted under.</summary>
		public const int NotificationId = 4247;

		static RadioManager instance;
		readonly Context context;
		readonly List<object> listeners = new List<object>();
		object notification;
		bool connected, playing;

		RadioManager(Context context) { this.context = context.ApplicationContext; }

		public static RadioManager with(Context context) => instance ??= new RadioManager(context);

		public bool isPlaying() => playing;

		public void registerListener(object listener)
		{
			if (listener != null && !listeners.Contains(listener))
				listeners.Add(listener);
		}

		/// <summary>Binds the player service; the listeners hear onRadioConnected once it is bound.</summary>
		public void connect() => MainLoop.Post(Bind);

		/// <summary>Unbinds the player service: a stream playing stops and the notification goes.</summary>
		public void disconnect() => MainLoop.Post(() => {
			if (playing)
				Stop();
			NotificationManagerCompat.From(context).Cancel(NotificationId);
			connected = false;
		});

		/// <summary>The app's description of the notification, read each time it is shown.</summary>
		public void setRadioNotification(object radioNotification)
		{
			notification = radioNotification;
			if (playing)
				ShowNotification();
		}

		public void startRadio(string streamUrl) => MainLoop.Post(() => {
			Bind();
			Notify("onRadioLoading");
			if (!Uri.TryCreate(streamUrl, UriKind.Absolute, out var url) || (url.Scheme != "http" && url.Scheme != "https") || url.Host == "") {
				Console.WriteLine($"[Radio] cannot play '{streamUrl}': not an http(s) stream URL");
				Notify("onError");
				return;
			}
			playing = true;
			ShowNotification();
			Notify("onRadioStarted");
		});

		public void stopRadio() => MainLoop.Post(() => {
			if (playing)
				Stop();
		});

		void Bind()
		{
			if (connected)
				return;
			connected = true;
			Notify("onRadioConnected");
		}

		void Stop()
		{
			playing = false;
			ShowNotification();
			Notify("onRadioStopped");
		}

		void Notify(string callback)
		{
			foreach (var listener in listeners.ToArray())
				Jvm.Call(listener, callback, "()V");
		}

		/// <summary>The app's layout with its title, image and the play or pause icon; the buttons send the actions.</summary>
		void ShowNotification()
		{
			if (notification == null)
				return;
			int Id(string getter) => (int)Jvm.Call(notification, getter, "()I");
			string title = (string)Jvm.Call(notification, "getTitle", "()Ljava/lang/String;");
			var views = (RemoteViews)Jvm.Call(notification, "getNotificationLayout", "()Landroid/widget/RemoteViews;");
			views.SetTextViewText(Id("getTitleViewResId"), title);
			views.SetImageViewResource(Id("getImageViewResId"), Id("getImageResId"));
			views.SetImageViewResource(Id("getPlayPauseViewResId"), Id(playing ? "getPauseResId" : "getPlayResId"));
			views.SetOnClickPendingIntent(Id("getPlayPauseViewResId"), PendingIntent.GetBroadcast(context, 0, new Intent(ActionPlayPause), PendingIntentFlags.UpdateCurrent));
			views.SetOnClickPendingIntent(Id("getCancelViewResId"), PendingIntent.GetBroadcast(context, 1, new Intent(ActionClose), PendingIntentFlags.UpdateCurrent));
			var built = new NotificationCompat.Builder(context, (string)Jvm.Call(notification, "getNotificationChannel", "()Ljava/lang/String;"))
				.SetSmallIcon(Id("getImageResId"))
				.SetContentTitle(title)
				.SetCustomContentView(views)
				.Build();
			NotificationManagerCompat.From(context).Notify(NotificationId, built);
		}
	}
}
