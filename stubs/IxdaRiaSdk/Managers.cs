// Stand-in for the IxdaRia push SDK's Java-side managers: channels (subscribed, and the
// application's as last fetched), tags, syncs to the push backend, and the location tracking flag.
// What they change is kept on the phone (IxdaRia.Store).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Util;
using Java.Interop;

namespace IxdaRiaSdk
{
	[JavaClass("com/ixdaria/models/ChannelImpl", "com/ixdaria/models/Channel")]
	public class Channel
	{
		readonly string name;

		public Channel(string name) { this.name = name; }

		public string getName() => name;
	}

	[JavaClass("com/ixdaria/models/TagImpl", "com/ixdaria/models/Tag")]
	public class Tag
	{
		readonly string key, value;

		public Tag(string key, string value) { this.key = key; this.value = value; }

		public string getKey() => key;

		public string getValue() => value;
	}

	/// <summary>Mutators return false, changing nothing, when a channel name is null or blank.</summary>
	[JavaClass("com/ixdaria/ChannelManagerImpl", "com/ixdaria/ChannelManager")]
	public class ChannelManager
	{
		internal List<string> Subscribed => IxdaRia.Store.Subscribed;
		internal List<string> Application = new List<string>();

		public List<object> getApplicationChannels() => Read(() => Application);

		public List<object> getSubscribedChannels() => Read(() => Subscribed);

		public bool isSubscribedToChannel(string channel)
		{
			IxdaRia.CheckInitialized();
			return Subscribed.Contains(channel);
		}

		public bool addSubscribedChannels(string[] channels) => Change(channels, () => Subscribed.AddRange(channels.Except(Subscribed).Distinct().ToList()));

		public bool addSubscribedChannels(IList<string> channels) => addSubscribedChannels(channels?.ToArray());

		public bool removeSubscribedChannels(string[] channels) => Change(channels, () => Subscribed.RemoveAll(channels.Contains));

		public bool removeSubscribedChannels(IList<string> channels) => removeSubscribedChannels(channels?.ToArray());

		public bool setSubscribedChannels(string[] channels) => Change(channels, () => { Subscribed.Clear(); Subscribed.AddRange(channels.Distinct()); });

		public bool setSubscribedChannels(IList<string> channels) => setSubscribedChannels(channels?.ToArray());

		public bool removeAllSubscribedChannels() => Change(new string[0], Subscribed.Clear);

		static List<object> Read(Func<List<string>> channels)
		{
			IxdaRia.CheckInitialized();
			return channels().Select(c => (object)new Channel(c)).ToList();
		}

		static bool Change(string[] channels, Action change)
		{
			IxdaRia.CheckInitialized();
			if (channels == null || channels.Any(string.IsNullOrWhiteSpace))
				return false;
			change();
			IxdaRia.Store.Save();
			return true;
		}
	}

	/// <summary>Tags come as android.util.Pair(key, value); mutators return false on a null or blank key.</summary>
	[JavaClass("com/ixdaria/TagManagerImpl", "com/ixdaria/TagManager")]
	public class TagManager
	{
		internal Dictionary<string, string> Tags => IxdaRia.Store.Tags;

		public List<object> getTags()
		{
			IxdaRia.CheckInitialized();
			return Tags.Select(t => (object)new Tag(t.Key, t.Value)).ToList();
		}

		public Tag getTag(string key)
		{
			IxdaRia.CheckInitialized();
			return key != null && Tags.TryGetValue(key, out var value) ? new Tag(key, value) : null;
		}

		public bool hasTag(string key)
		{
			IxdaRia.CheckInitialized();
			return key != null && Tags.ContainsKey(key);
		}

		public bool addTags(Pair[] tags) => Change(tags?.Select(p => p?.First == null ? null : (string)p.First).ToArray(), () => Put(tags));

		public bool addTags(IList<Pair> tags) => addTags(tags?.ToArray());

		public bool setTags(Pair[] tags) => Change(tags?.Select(p => p?.First == null ? null : (string)p.First).ToArray(), () => { Tags.Clear(); Put(tags); });

		public bool setTags(IList<Pair> tags) => setTags(tags?.ToArray());

		public bool removeTags(string[] keys) => Change(keys, () => { foreach (var k in keys) Tags.Remove(k); });

		public bool removeTags(IList<string> keys) => removeTags(keys?.ToArray());

		public bool removeAllTags() => Change(new string[0], Tags.Clear);

		void Put(Pair[] tags)
		{
			foreach (var p in tags)
				Tags[(string)p.First] = (string)p.Second;
		}

		static bool Change(string[] keys, Action change)
		{
			IxdaRia.CheckInitialized();
			if (keys == null || keys.Any(string.IsNullOrWhiteSpace))
				return false;
			change();
			IxdaRia.Store.Save();
			return true;
		}
	}

	/// <summary>Each sync sends this device's local state to the push backend, or fetches from it.</summary>
	[JavaClass("com/ixdaria/sync/SyncManagerImpl", "com/ixdaria/sync/SyncManager")]
	public class SyncManager
	{
		static PushBackend.Device Device => PushBackend.DeviceOf(IxdaRia.getDeviceKey());

		public void fetchApplicationChannels()
		{
			IxdaRia.CheckInitialized();
			IxdaRia.getChannelManager().Application = PushBackend.ApplicationChannels.ToList();
		}

		public void syncSubscribedChannels()
		{
			IxdaRia.CheckInitialized();
			var subscribed = IxdaRia.getChannelManager().Subscribed;
			Device.Channels = subscribed.ToList();
		}

		public void syncTags()
		{
			IxdaRia.CheckInitialized();
			Device.Tags = new Dictionary<string, string>(IxdaRia.getTagManager().Tags);
		}

		public void syncDeviceInfo()
		{
			IxdaRia.CheckInitialized();
			Device.Alias = IxdaRia.getAlias();
			Device.Identifier = IxdaRia.getIdentifier();
			Device.PushEnabled = IxdaRia.getPushNotificationManager().isPushNotificationsEnabled();
			Device.LocationTracking = IxdaRia.getLocationManager().isLocationTrackingEnabled();
		}

		public void syncPushNotificationReports()
		{
			IxdaRia.CheckInitialized();
			var opened = IxdaRia.getPushNotificationManager().UnreportedOpens;
			Device.OpenedPushes.AddRange(opened);
			opened.Clear();
			IxdaRia.Store.Save();
		}

		public void syncAll()
		{
			fetchApplicationChannels();
			syncSubscribedChannels();
			syncTags();
			syncDeviceInfo();
			syncPushNotificationReports();
		}
	}

	[JavaClass("com/ixdaria/location/LocationManagerImpl", "com/ixdaria/location/LocationManager")]
	public class LocationManager
	{
		public bool isLocationTrackingEnabled() => IxdaRia.Store.LocationTracking;

		public void enableLocationTracking(object callback) => Callbacks.Run(callback, () => Track(true));

		public void disableLocationTracking(object callback) => Callbacks.Run(callback, () => Track(false));

		static void Track(bool enabled)
		{
			IxdaRia.Store.LocationTracking = enabled;
			IxdaRia.Store.Save();
		}
	}

	/// <summary>What this device has sent to the push backend, per device key, and the application's channels
	/// there, as the push platform is set up for this app.</summary>
	public static class PushBackend
	{
		public sealed class Device
		{
			public List<string> Channels = new List<string>();
			public Dictionary<string, string> Tags = new Dictionary<string, string>();
			public string Alias, Identifier;
			public bool PushEnabled, LocationTracking;
			public readonly List<long> OpenedPushes = new List<long>();
		}

		static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();

		internal static readonly string[] ApplicationChannels = { "informative_push", "breaking_news" };

		public static Device DeviceOf(string deviceKey) => devices.TryGetValue(deviceKey, out var d) ? d : devices[deviceKey] = new Device();
	}
}
