// Stand-in for the IxdaRia push SDK's Java side: com.ixdaria.IxdaRia (initialise with app key,
// secret and optional base URL, device key, identity, the managers), its errors and the callback
// calls. Its push backend is not rebuilt: what a sync would send is kept in PushBackend.
using System;
using Android.Content;
using Java.Interop;

namespace IxdaRiaSdk
{
	[JavaClass("com/ixdaria/IxdaRia")]
	public static class IxdaRia
	{
		public const string DefaultBaseApiUrl = "https://api.ixdaria.example/v1/";

		static string applicationKey, limitedApiKey, baseApiUrl, deviceKey, alias, identifier;
		static bool initialized;
		static readonly ChannelManager channelManager = new ChannelManager();
		static readonly TagManager tagManager = new TagManager();
		static readonly SyncManager syncManager = new SyncManager();
		static readonly LocationManager locationManager = new LocationManager();
		static readonly PushNotificationManager pushNotificationManager = new PushNotificationManager();

		internal static Context Context { get; private set; }

		public static void initialize(Context context, string applicationKey, string limitedApiKey) => initialize(context, applicationKey, limitedApiKey, DefaultBaseApiUrl);

		/// <summary>Starts the SDK for the app and fetches the application's channels from the push backend; bad keys
		/// or URL leave it uninitialised (isInitialized tells).</summary>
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
			deviceKey ??= Guid.NewGuid().ToString("N");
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

		public static string getDeviceKey() => deviceKey;

		public static string getAlias() => alias;

		public static void setAlias(string value) => alias = value;

		public static string getIdentifier() => identifier;

		public static void setIdentifier(string value) => identifier = value;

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
