// Stand-in for the IxdaRia push SDK's Java side: com.ixdaria.IxdaRia (initialise with app key,
// secret and optional base URL, device key, identity, the managers), its errors and the callback
// calls. Its push backend is not rebuilt: what a sync would send is kept in PushBackend. What the
// SDK keeps on the phone lasts between starts in one file beside the app's settings file (PhoneStore).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Content;
using Java.Interop;

namespace IxdaRiaSdk
{
	[JavaClass("com/ixdaria/IxdaRia")]
	public static class IxdaRia
	{
		public const string DefaultBaseApiUrl = "https://api.ixdaria.example/v1/";

		static string applicationKey, limitedApiKey, baseApiUrl;
		static bool initialized;
		static PhoneStore store;
		static readonly ChannelManager channelManager = new ChannelManager();
		static readonly TagManager tagManager = new TagManager();
		static readonly SyncManager syncManager = new SyncManager();
		static readonly LocationManager locationManager = new LocationManager();
		static readonly PushNotificationManager pushNotificationManager = new PushNotificationManager();

		internal static Context Context { get; private set; }

		/// <summary>What the SDK keeps on the phone, read from its file when first needed and at each initialize.</summary>
		internal static PhoneStore Store => store ??= PhoneStore.Load();

		public static void initialize(Context context, string applicationKey, string limitedApiKey) => initialize(context, applicationKey, limitedApiKey, DefaultBaseApiUrl);

		/// <summary>Starts the SDK for the app, reading what it keeps on the phone afresh (a new device gets its key
		/// here), and fetches the application's channels from the push backend; bad keys or URL leave it
		/// uninitialised (isInitialized tells).</summary>
		public static void initialize(Context context, string applicationKey, string limitedApiKey, string baseApiUrl)
		{
			string problem = context == null ? "no context"
				: string.IsNullOrWhiteSpace(applicationKey) ? "no application key"
				: string.IsNullOrWhiteSpace(limitedApiKey) ? "no limited API key"
				: !Uri.TryCreate(baseApiUrl, UriKind.Absolute, out var url) || (url.Scheme != "https" && url.Scheme != "http") ? $"base API URL '{baseApiUrl}' is not an http(s) URL"
				: null;
			if (problem != null) {
				Console.WriteLine($"[IxdaRia] initialize failed: {problem}");
				return;
			}
			Context = context;
			IxdaRia.applicationKey = applicationKey;
			IxdaRia.limitedApiKey = limitedApiKey;
			IxdaRia.baseApiUrl = baseApiUrl;
			store = PhoneStore.Load();
			if (store.DeviceKey == null) {
				store.DeviceKey = Guid.NewGuid().ToString("N");
				store.Save();
			}
			initialized = true;
			syncManager.fetchApplicationChannels();
		}

		/// <summary>Stops the SDK for the app; the device's key, channels, tags and pushes stay.</summary>
		public static void uninitialize()
		{
			initialized = false;
			applicationKey = limitedApiKey = baseApiUrl = null;
		}

		public static bool isInitialized() => initialized;

		public static string getApplicationKey() => applicationKey;

		public static string getLimitedApiKey() => limitedApiKey;

		public static string getDeviceKey() => Store.DeviceKey;

		public static string getAlias() => Store.Alias;

		public static void setAlias(string value)
		{
			Store.Alias = value;
			Store.Save();
		}

		public static string getIdentifier() => Store.Identifier;

		public static void setIdentifier(string value)
		{
			Store.Identifier = value;
			Store.Save();
		}

		public static ChannelManager getChannelManager() => channelManager;

		public static TagManager getTagManager() => tagManager;

		public static SyncManager getSyncManager() => syncManager;

		public static LocationManager getLocationManager() => locationManager;

		public static PushNotificationManager getPushNotificationManager() => pushNotificationManager;

		internal static void CheckInitialized()
		{
			if (!initialized)
				throw new RennedorNotInitializedError();
		}
	}

	/// <summary>What the SDK keeps on the phone, as JSON in one file beside the app's settings file
	/// (LORROTRA_SETTINGS_FILE, else Lorrotra/settings.json under local app data): settings.json → settings.ixdaria.json.</summary>
	sealed class PhoneStore
	{
		static readonly JsonSerializerOptions Json = new JsonSerializerOptions { IncludeFields = true };

		public string DeviceKey, Alias, Identifier, PushToken;
		public List<string> Subscribed = new List<string>();
		public Dictionary<string, string> Tags = new Dictionary<string, string>();
		public bool LocationTracking;
		public List<StoredPush> Pushes = new List<StoredPush>();
		public List<long> UnreportedOpens = new List<long>();
		public long LastPushId;
		string path;

		public static PhoneStore Load()
		{
			var settings = Environment.GetEnvironmentVariable("LORROTRA_SETTINGS_FILE");
			if (string.IsNullOrEmpty(settings))
				settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Lorrotra", "settings.json");
			string path = Path.ChangeExtension(settings, ".ixdaria.json");
			PhoneStore kept = null;
			try {
				if (File.Exists(path))
					kept = JsonSerializer.Deserialize<PhoneStore>(File.ReadAllText(path), Json);
			} catch (JsonException) {
				// An unreadable file counts as a new phone's and is replaced on the next write.
			}
			kept ??= new PhoneStore();
			kept.path = path;
			return kept;
		}

		/// <summary>Written after each change, to the file it was read from.</summary>
		public void Save()
		{
			lock (this) {
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
				File.WriteAllText(path + ".tmp", JsonSerializer.Serialize(this, Json));
				File.Move(path + ".tmp", path, true);
			}
		}
	}

	sealed class StoredPush
	{
		public long Id, Created;
		public string Payload;
		public bool Opened;

		public PushNotificationImpl Model()
		{
			var push = PushNotificationImpl.For(Id, new PushNotificationPayload(Payload), Created);
			push.Opened = Opened;
			return push;
		}
	}

	[JavaClass("com/ixdaria/exceptions/IxdaRiaError")]
	public class IxdaRiaError : JavaThrowable
	{
		public IxdaRiaError(string message) : base(message) { }
	}

	[JavaClass("com/ixdaria/exceptions/RennedorNotInitializedError")]
	public class RennedorNotInitializedError : IxdaRiaError
	{
		public RennedorNotInitializedError() : base("IxdaRia is not initialized: call IxdaRia.initialize first.") { }
	}

	[JavaClass("com/ixdaria/exceptions/RennedorGmsError")]
	public class RennedorGmsError : IxdaRiaError
	{
		public RennedorGmsError(string message) : base(message) { }
	}

	[JavaClass("com/ixdaria/exceptions/RennedorDatabaseError")]
	public class RennedorDatabaseError : IxdaRiaError
	{
		public RennedorDatabaseError(string message) : base(message) { }
	}

	/// <summary>Reports an operation to a com.ixdaria.Callback / ResultCallback (a C# peer or a Java object).</summary>
	static class Callbacks
	{
		public static void Run(object callback, Action operation)
		{
			try {
				IxdaRia.CheckInitialized();
				operation();
			} catch (IxdaRiaError e) {
				if (callback != null)
					Jvm.Call(callback, "onFailure", "(Lcom/ixdaria/exceptions/IxdaRiaError;)V", e);
				return;
			}
			if (callback != null)
				Jvm.Call(callback, "onSuccess", "()V");
		}

		public static void Result(object callback, Func<object> operation)
		{
			object result;
			try {
				IxdaRia.CheckInitialized();
				result = operation();
			} catch (IxdaRiaError e) {
				Jvm.Call(callback, "onFailure", "(Lcom/ixdaria/exceptions/IxdaRiaError;)V", e);
				return;
			}
			Jvm.Call(callback, "onSuccess", "(Ljava/lang/Object;)V", result);
		}
	}
}
