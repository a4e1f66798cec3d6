// Stand-in for the IxdaRia push SDK's Java-side push part: enabling push with a sender (project)
// id, the stored pushes (by id, by range, opened, removed), the push models and raw payload, the
// SDK's PushBroadcastReceiver (with the open/close intents for a notification the app posts), and
// the push service that stores an incoming push and makes the broadcasts (received, notification
// opened / closed) that Android hands to the app's receiver. Push enabling and the stored pushes are
// kept on the phone (IxdaRia.Store).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Content;
using Java.Interop;

namespace IxdaRiaSdk
{
	[JavaClass("com/ixdaria/push/PushNotificationManagerImpl", "com/ixdaria/push/PushNotificationManager")]
	public class PushNotificationManager
	{
		internal List<long> UnreportedOpens => IxdaRia.Store.UnreportedOpens;
		static List<StoredPush> Stored => IxdaRia.Store.Pushes;

		public bool isPushNotificationsEnabled() => IxdaRia.Store.PushToken != null;

		/// <summary>Registers with the sender id: a blank one fails with RennedorGmsError.</summary>
		public void enablePushNotificationsWithProjectId(string projectId, object callback) => Callbacks.Run(callback, () => {
			if (string.IsNullOrWhiteSpace(projectId))
				throw new RennedorGmsError("Cannot register for push: no sender (project) id.");
			Register($"{projectId}:{IxdaRia.getDeviceKey()}:{Guid.NewGuid():N}");
		});

		public void disablePushNotifications(object callback) => Callbacks.Run(callback, () => Register(null));

		static void Register(string token)
		{
			IxdaRia.Store.PushToken = token;
			IxdaRia.Store.Save();
		}

		public PushNotificationImpl getPushNotificationById(long id) => Stored.FirstOrDefault(p => p.Id == id)?.Model();

		/// <summary>Newest first, skipping offset pushes and giving at most limit.</summary>
		public void getPushNotificationsByRange(int offset, int limit, object callback) => Callbacks.Result(callback, () => {
			if (offset < 0 || limit < 0)
				throw new RennedorDatabaseError($"Bad range: offset {offset}, limit {limit}.");
			return Stored.OrderByDescending(p => p.Id).Skip(offset).Take(limit).Select(p => (object)p.Model()).ToList();
		});

		public PushNotificationPayload getRawPushNotificationPayload(long id) => getPushNotificationById(id)?.Payload;

		public void markAsOpened(long id)
		{
			var push = Stored.FirstOrDefault(p => p.Id == id);
			if (push != null && !push.Opened) {
				push.Opened = true;
				UnreportedOpens.Add(id);
				IxdaRia.Store.Save();
			}
		}

		public void removePushNotification(long id)
		{
			Stored.RemoveAll(p => p.Id == id);
			IxdaRia.Store.Save();
		}

		public void removeAllPushNotifications()
		{
			Stored.Clear();
			IxdaRia.Store.Save();
		}
	}

	/// <summary>The payload as the platform sent it: {"gcm": {header, text, icon, sound, led_color, vibration},
	/// "rennedor": {sending_key, deep_link, rich_push_url, web_url, silent}, "custom_data"}.</summary>
	[JavaClass("com/ixdaria/models/PushNotificationPayload")]
	public class PushNotificationPayload
	{
		internal readonly string Raw;
		readonly JsonElement gcm, rennedor, root;

		public PushNotificationPayload(string raw)
		{
			Raw = raw;
			root = JsonDocument.Parse(raw).RootElement.Clone();
			gcm = root.TryGetProperty("gcm", out var g) ? g : default;
			rennedor = root.TryGetProperty("rennedor", out var r) ? r : default;
		}

		internal static string Text(JsonElement e, string name) => e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;

		internal static bool Flag(JsonElement e, string name) => e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.True;

		internal string Gcm(string name) => Text(gcm, name);

		internal bool GcmFlag(string name) => Flag(gcm, name);

		internal string Rennedor(string name) => Text(rennedor, name);

		internal bool RennedorFlag(string name) => Flag(rennedor, name);

		internal string CustomData => root.TryGetProperty("custom_data", out var c) ? (c.ValueKind == JsonValueKind.String ? c.GetString() : c.GetRawText()) : null;

		public string getDeepLink() => Rennedor("deep_link");

		public string getRichPushUrl() => Rennedor("rich_push_url");

		public string getWebUrl() => Rennedor("web_url");
	}

	[JavaClass("com/ixdaria/models/PushNotificationImpl", "com/ixdaria/models/PushNotification")]
	public class PushNotificationImpl
	{
		internal readonly PushNotificationPayload Payload;
		readonly long id, created;
		internal bool Opened;

		public PushNotificationImpl(string payload) : this(0, new PushNotificationPayload(payload), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }

		internal PushNotificationImpl(long id, PushNotificationPayload payload, long created)
		{
			this.id = id;
			Payload = payload;
			this.created = created;
		}

		/// <summary>The model for a payload: rich URL, then web URL, then deep link, else plain.</summary>
		internal static PushNotificationImpl For(long id, PushNotificationPayload payload, long created)
			=> payload.getRichPushUrl() != null ? new RichPushNotificationImpl(id, payload, created)
			: payload.getWebUrl() != null ? new WebPushNotificationImpl(id, payload, created)
			: payload.getDeepLink() != null ? new DeepPushNotificationImpl(id, payload, created)
			: new PushNotificationImpl(id, payload, created);

		public long getId() => id;

		public string getSendingKey() => Payload.Rennedor("sending_key");

		public string getTitle() => Payload.Gcm("header");

		public string getMessage() => Payload.Gcm("text");

		public string getCustomData() => Payload.CustomData;

		public Java.Util.Date getCreatedDate() => new Java.Util.Date(created);

		public bool hasVibration() => Payload.GcmFlag("vibration");

		public bool isOpened() => Opened;

		public bool isSilent() => Payload.RennedorFlag("silent");

		public string getIconAlias() => Payload.Gcm("icon");

		public string getSoundAlias() => Payload.Gcm("sound");

		public string getLedColor() => Payload.Gcm("led_color");
	}

	[JavaClass("com/ixdaria/models/RichPushNotificationImpl", "com/ixdaria/models/RichPushNotification")]
	public class RichPushNotificationImpl : PushNotificationImpl
	{
		internal RichPushNotificationImpl(long id, PushNotificationPayload payload, long created) : base(id, payload, created) { }

		public string getUrl() => Payload.getRichPushUrl();
	}

	[JavaClass("com/ixdaria/models/WebPushNotificationImpl", "com/ixdaria/models/WebPushNotification")]
	public class WebPushNotificationImpl : PushNotificationImpl
	{
		internal WebPushNotificationImpl(long id, PushNotificationPayload payload, long created) : base(id, payload, created) { }

		public string getUrl() => Payload.getWebUrl();
	}

	[JavaClass("com/ixdaria/models/DeepPushNotificationImpl", "com/ixdaria/models/DeepPushNotification")]
	public class DeepPushNotificationImpl : PushNotificationImpl
	{
		internal DeepPushNotificationImpl(long id, PushNotificationPayload payload, long created) : base(id, payload, created) { }

		public string getLink() => Payload.getDeepLink();
	}

	/// <summary>Reads the push service's broadcasts and calls the On* handlers, which an app subclass
	/// overrides; these bodies are the SDK's default handling.</summary>
	[JavaClass("com/ixdaria/push/PushBroadcastReceiver", "android/content/BroadcastReceiver")]
	public class PushBroadcastReceiver
	{
		const string Sig = "(Landroid/content/Context;Lcom/ixdaria/models/PushNotification;)V";

		public void onReceive(Context context, Intent intent)
		{
			var push = PushService.PushOf(intent);
			switch (intent.Action) {
			case PushService.ActionReceive when push != null:
				Jvm.Call(this, "onPushNotificationReceived", Sig, context, push);
				break;
			case PushService.ActionOpen when push is RichPushNotificationImpl:
				Jvm.Call(this, "onRichNotificationOpened", "(Landroid/content/Context;Lcom/ixdaria/models/RichPushNotification;)V", context, push);
				break;
			case PushService.ActionOpen when push != null:
				Jvm.Call(this, "onNotificationOpened", Sig, context, push);
				break;
			case PushService.ActionClose when push != null:
				Jvm.Call(this, "onNotificationClosed", Sig, context, push);
				break;
			default:
				Console.WriteLine($"[IxdaRia] broadcast {intent.Action} ignored: no push in it");
				break;
			}
		}

		/// <summary>Shows the push in the status bar, unless it is silent.</summary>
		public void onPushNotificationReceived(Context context, PushNotificationImpl push)
		{
			if (!push.isSilent())
				PushService.Notifications.Add(push.getId());
		}

		/// <summary>Marks the push opened; the app's launcher activity would come up.</summary>
		public void onNotificationOpened(Context context, PushNotificationImpl push)
		{
			IxdaRia.getPushNotificationManager().markAsOpened(push.getId());
			PushService.Notifications.Remove(push.getId());
		}

		public void onNotificationClosed(Context context, PushNotificationImpl push) => PushService.Notifications.Remove(push.getId());

		public void onRichNotificationOpened(Context context, RichPushNotificationImpl push) => onNotificationOpened(context, push);

		/// <summary>For a notification the app posts itself: its tap sends the push's open broadcast.</summary>
		public PendingIntent getNotificationOpenIntent(long pushId) => PendingIntent.GetBroadcast(IxdaRia.Context, (int)pushId, PushService.Open(pushId), PendingIntentFlags.UpdateCurrent);

		/// <summary>Its dismissal sends the push's close broadcast.</summary>
		public PendingIntent getNotificationCloseIntent(long pushId) => PendingIntent.GetBroadcast(IxdaRia.Context, (int)pushId, PushService.Close(pushId), PendingIntentFlags.UpdateCurrent);
	}

	/// <summary>The device's push service: stores an incoming push and makes the broadcasts for the app's receiver.</summary>
	public static class PushService
	{
		public const string ActionReceive = "com.ixdaria.push.intent.RECEIVE";
		public const string ActionOpen = "com.ixdaria.push.intent.OPEN";
		public const string ActionClose = "com.ixdaria.push.intent.CLOSE";
		const string ExtraId = "com.ixdaria.push.extra.ID", ExtraPayload = "com.ixdaria.push.extra.PAYLOAD", ExtraCreated = "com.ixdaria.push.extra.CREATED";

		/// <summary>Ids of the pushes shown in the status bar by the SDK's default handling.</summary>
		public static readonly List<long> Notifications = new List<long>();

		/// <summary>A push from the platform: stored, then the broadcast that delivers it. Null (dropped)
		/// while the SDK is not initialised or push is disabled.</summary>
		public static Intent Receive(string payload)
		{
			var manager = IxdaRia.getPushNotificationManager();
			if (!IxdaRia.isInitialized() || !manager.isPushNotificationsEnabled()) {
				Console.WriteLine("[IxdaRia] push dropped: push notifications are not enabled");
				return null;
			}
			var store = IxdaRia.Store;
			var stored = new StoredPush { Id = store.LastPushId + 1, Payload = payload, Created = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
			var push = stored.Model();
			store.LastPushId = stored.Id;
			store.Pushes.Add(stored);
			store.Save();
			return Broadcast(ActionReceive, push);
		}

		/// <summary>The broadcast a tap on the push's notification sends (the notification keeps the push).</summary>
		public static Intent Open(long pushId) => Broadcast(ActionOpen, Find(pushId));

		/// <summary>The broadcast a dismissed notification sends.</summary>
		public static Intent Close(long pushId) => Broadcast(ActionClose, Find(pushId));

		static PushNotificationImpl Find(long pushId)
			=> IxdaRia.getPushNotificationManager().getPushNotificationById(pushId) ?? throw new ArgumentException($"No push {pushId} was received.");

		static Intent Broadcast(string action, PushNotificationImpl push)
			=> new Intent(action).PutExtra(ExtraId, push.getId()).PutExtra(ExtraPayload, push.Payload.Raw).PutExtra(ExtraCreated, push.getCreatedDate().Time);

		internal static PushNotificationImpl PushOf(Intent intent)
		{
			string payload = intent.GetStringExtra(ExtraPayload);
			return payload == null ? null : PushNotificationImpl.For(intent.GetLongExtra(ExtraId, 0), new PushNotificationPayload(payload), intent.GetLongExtra(ExtraCreated, 0));
		}
	}
}
