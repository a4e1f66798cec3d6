/*
 * Exercises the push SDK's static API: start-up and shutdown, channels, tags, syncs, location
 * tracking, the store of received pushes, and the broadcast receiver that turns pushes into
 * MessagingCenter messages. Most tests begin with Initialize, which asserts that success was
 * reported before the call returned, so each test works whatever state an earlier one in the
 * process left. PushService.Receive builds a push as a broadcast intent, and Received reads the
 * stored push id back from that intent. Deliver hands a broadcast to the receiver on the main loop
 * and runs the loop until the receiver has returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Loader;
using IxdaRiaSdk;
using LormeTix;
using LormeTix.Models;
using Xamarin.Forms;
using Xunit;

namespace Lorrotra.Tests
{
	using Channel = global::LormeTix.Models.Channel;
	using IxdaRia = global::LormeTix.IxdaRia;
	using Tag = global::LormeTix.Models.Tag;

	/// <summary>LormeTix's static API → 005 (through DependencyService) → 003's binding → the SDK's Java side.</summary>
	[Collection("Android")]
	public class PushApiTests
	{
		public PushApiTests()
		{
			// Forms is initialised once per run; DependencyService needs it before the API can
			// reach the platform side.
			TestSetup.InitForms();
		}

		static void Initialize()
		{
			bool ok = false;
			// ok is set only by the callbacks, so the assert right after requires Initialize to
			// report its outcome before returning.
			IxdaRia.Initialize("app-key", "app-secret", () => ok = true, () => ok = false);
			Assert.True(ok);
		}

		/// <summary>
		/// The plain payload carries a sending key, an icon, vibration and custom_data, which is a
		/// JSON string nested inside JSON. The test expects custom_data back unparsed, as the
		/// string {"article":42}.
		/// </summary>
		const string PlainPush = "{\"gcm\":{\"header\":\"Breaking\",\"text\":\"Storm ahead\",\"icon\":\"ic_stat_push\",\"vibration\":true},\"rennedor\":{\"sending_key\":\"s-1\"},\"custom_data\":\"{\\\"article\\\":42}\"}";
		/// <summary>
		/// This payload differs from the others by carrying a deep link, which the store turns into
		/// a DeepPushNotification.
		/// </summary>
		const string DeepPush = "{\"gcm\":{\"header\":\"Politics\",\"text\":\"Vote today\"},\"rennedor\":{\"deep_link\":\"lorrotra://article/7\"}}";
		/// <summary>
		/// This payload carries a rich push URL, which the receiver reports with the
		/// RichPushNotificationReceived message.
		/// </summary>
		const string RichPush = "{\"gcm\":{\"header\":\"Live\",\"text\":\"Watch\"},\"rennedor\":{\"rich_push_url\":\"https://www.lorrotra.example/live.html\"}}";

		[Fact]
		public void InitializeOverloadsReportSuccessAndFailureAndUninitializeStops()
		{
			// Asked before any Initialize: the library as a fresh start loads it.
			var fresh = new AssemblyLoadContext(null, true).LoadFromAssemblyPath(typeof(IxdaRia).Assembly.Location);
			// A collectible AssemblyLoadContext loads the library afresh, so its static state is
			// untouched by earlier tests and IsInitialized can be read before any Initialize.
			Assert.False((bool)fresh.GetType(typeof(IxdaRia).FullName).GetProperty("IsInitialized").GetValue(null));
			bool? outcome = null;
			// This is the overload with a server URL. outcome is nullable, so if neither callback
			// ran, Assert.True fails on null.
			IxdaRia.Initialize("app-key", "app-secret", "https://push.lorrotra.example/api/", () => outcome = true, () => outcome = false);
			Assert.True(outcome);
			Assert.True(IxdaRia.IsInitialized);
			Assert.Equal("app-key", IxdaRia.ApplicationKey);
			Assert.Equal("app-secret", IxdaRia.LimitedApiKey);
			// The device key is kept to show below that it survives Uninitialize and a later
			// Initialize.
			string deviceKey = IxdaRia.DeviceKey;
			Assert.False(string.IsNullOrEmpty(deviceKey));

			IxdaRia.Uninitialize();
			Assert.False(IxdaRia.IsInitialized);

			// A malformed URL and an empty application key both go to the failure callback, and
			// neither leaves the library initialised.
			IxdaRia.Initialize("app-key", "app-secret", "not a url", () => outcome = true, () => outcome = false);
			Assert.False(outcome);
			IxdaRia.Initialize("", "app-secret", () => outcome = true, () => outcome = false);
			Assert.False(outcome);
			Assert.False(IxdaRia.IsInitialized);

			Initialize();
			Assert.Equal(deviceKey, IxdaRia.DeviceKey);
			IxdaRia.Alias = "reader";
			IxdaRia.Identifier = "reader@lorrotra.example";
			Assert.Equal("reader", IxdaRia.Alias);
			Assert.Equal("reader@lorrotra.example", IxdaRia.Identifier);
		}

		[Fact]
		public void ChannelsAreSubscribedAddedRemovedAndSet()
		{
			Initialize();
			var channels = IxdaRia.ChannelManager;
			// Channels are cleared first, so the list read later holds only what this test added.
			Assert.True(channels.RemoveAllSubscribedChannels());
			Assert.True(channels.AddSubscribedChannels(new Channel("breaking_news"), new Channel("sports")));
			Assert.True(channels.AddSubscribedChannels(new List<Channel> { new Channel("informative_push") }));
			Assert.True(channels.IsSubscribedToChannel(new Channel("sports")));
			Assert.True(channels.RemoveSubscribedChannels(new Channel("sports")));
			Assert.False(channels.IsSubscribedToChannel(new Channel("sports")));
			// The order is the order of adding, with the removed sports channel dropped.
			Assert.Equal(new[] { "breaking_news", "informative_push" }, channels.GetSubscribedChannels().Select(c => c.Name));
			// A blank channel name is rejected by returning false, not by throwing.
			Assert.False(channels.AddSubscribedChannels(new Channel(" ")));
			// Set replaces the whole subscription list instead of adding to it.
			Assert.True(channels.SetSubscribedChannels(new List<Channel> { new Channel("weather") }));
			Assert.Equal(new[] { "weather" }, channels.GetSubscribedChannels().Select(c => c.Name));
			Assert.True(channels.RemoveAllSubscribedChannels());
			Assert.Empty(channels.GetSubscribedChannels());
		}

		[Fact]
		public void TagsAreAddedReadRemovedAndSet()
		{
			Initialize();
			var tags = IxdaRia.TagManager;
			// Tags are cleared first, so GetTags at the end sees only this test's tags.
			Assert.True(tags.RemoveAllTags());
			Assert.True(tags.AddTags(new Tag("city", "Athens"), new Tag("age", "30")));
			Assert.Equal("Athens", tags.GetTag("city").Value);
			Assert.Null(tags.GetTag("team"));
			Assert.True(tags.HasTag("age"));
			// Removal matches by key: a tag with a null value still removes "age".
			Assert.True(tags.RemoveTags(new List<Tag> { new Tag("age", null) }));
			Assert.False(tags.HasTag("age"));
			// A null key is rejected with false.
			Assert.False(tags.AddTags(new Tag(null, "x")));
			Assert.True(tags.SetTags(new List<Tag> { new Tag("lang", "el") }));
			// SetTags replaced everything, so only lang is left.
			Assert.Equal(new[] { "lang=el" }, tags.GetTags().Select(t => t.Key + "=" + t.Value));
		}

		[Fact]
		public void SyncsSendLocalStateAndFetchTheApplicationChannels()
		{
			Initialize();
			IxdaRia.ChannelManager.SetSubscribedChannels(new Channel("culture"));
			IxdaRia.TagManager.SetTags(new Tag("city", "Patras"));
			IxdaRia.Alias = "synced";
			IxdaRia.SyncManager.SyncSubscribedChannels();
			IxdaRia.SyncManager.FetchApplicationChannels();
			// The application channels come from the server fetch, independent of the device's own
			// subscription set above.
			Assert.Equal(new[] { "informative_push", "breaking_news" }, IxdaRia.ChannelManager.GetApplicationChannels().Select(c => c.Name));
			IxdaRia.SyncManager.SyncTags();
			IxdaRia.SyncManager.SyncDeviceInfo();
			IxdaRia.SyncManager.SyncPushNotificationReports();
			IxdaRia.SyncManager.SyncAll();
			// PushBackend keeps what the syncs sent, and the device is looked up by the key
			// Initialize assigned.
			var device = PushBackend.DeviceOf(IxdaRia.DeviceKey);
			Assert.Equal("Patras", device.Tags["city"]);
			Assert.Equal("synced", device.Alias);

			IxdaRia.Uninitialize();
			// Once uninitialised, a sync throws the SDK's error instead of reporting it.
			var error = Assert.ThrowsAny<Exception>(() => IxdaRia.SyncManager.SyncTags());
			Assert.IsAssignableFrom<global::IxdaRia.Android.Exceptions.IxdaRiaError>(error);
			Assert.Contains("not initialized", error.Message);
		}

		[Fact]
		public void LocationTrackingTogglesAndAFailureReachesOnFailureAction()
		{
			Initialize();
			bool succeeded = false;
			// The failure handler rethrows so that any failure fails the test. Success must be
			// reported before the call returns, because the assert follows at once.
			IxdaRia.LocationManager.EnableLocationTracking(() => succeeded = true, e => throw e);
			Assert.True(succeeded && IxdaRia.LocationManager.IsLocationTrackingEnabled);
			IxdaRia.LocationManager.DisableLocationTracking();
			Assert.False(IxdaRia.LocationManager.IsLocationTrackingEnabled);

			IxdaRia.Uninitialize();
			Exception failure = null;
			// Uninitialised, the failure comes through the callback rather than as an exception,
			// and tracking stays off.
			IxdaRia.LocationManager.EnableLocationTracking(() => succeeded = false, e => failure = e);
			Assert.Contains("not initialized", failure.Message);
			Assert.False(IxdaRia.LocationManager.IsLocationTrackingEnabled);
		}

		[Fact]
		public void PushManagerEnablesStoresOpensAndRemovesPushes()
		{
			Initialize();
			var android = IxdaRia.PushNotificationManager.Android;
			var common = IxdaRia.PushNotificationManager.Common;
			Exception failure = null;
			// A blank project id fails with IxdaRiaError through the callback; the null success
			// callback is accepted.
			android.EnablePushNotificationsWithProjectId(" ", null, e => failure = e);
			Assert.IsType<global::IxdaRia.Android.Exceptions.IxdaRiaError>(failure);
			// Push is disabled and then re-enabled, which gives a known enabled state whatever an
			// earlier test left.
			android.DisablePushNotifications(null, null);
			Assert.False(android.IsPushNotificationsEnabled);
			android.EnablePushNotificationsWithProjectId("lorrotra-gcm", null, e => throw e);
			Assert.True(android.IsPushNotificationsEnabled);
			// The store is emptied, so the ids and range results below hold only this test's
			// pushes.
			common.RemoveAllPushNotifications();

			// Receive stores each push and returns its broadcast; Received pulls the stored id out
			// of it.
			long plain = Received(PushService.Receive(PlainPush));
			long deep = Received(PushService.Receive(DeepPush));
			var push = common.GetPushNotification(plain);
			Assert.Equal(("Breaking", "Storm ahead", "s-1", "{\"article\":42}", true, false), (push.Title, push.Message, push.SendingKey, push.CustomData, push.HasVibration, push.IsOpened));
			Assert.Equal("ic_stat_push", push.Android.IconAlias);
			Assert.True((DateTime.UtcNow - push.CreatedDate).TotalMinutes < 1);
			Assert.Equal("lorrotra://article/7", Assert.IsType<DeepPushNotification>(common.GetPushNotification(deep)).Link);

			IList<PushNotification> range = null;
			common.GetPushNotificationsByRange(0, 10, r => range = r, e => throw e);
			// The range comes back newest first, so the deep push precedes the plain one.
			Assert.Equal(new[] { deep, plain }, range.Select(p => p.Id));
			// A negative start is reported as a database error through the failure callback.
			common.GetPushNotificationsByRange(-1, 10, r => range = r, e => failure = e);
			Assert.IsType<global::IxdaRia.Android.Exceptions.RennedorDatabaseError>(failure);

			android.MarkAsOpened(plain);
			Assert.True(common.GetPushNotification(plain).IsOpened);
			common.RemovePushNotification(plain);
			Assert.Null(common.GetPushNotification(plain));
			common.RemoveAllPushNotifications();
			common.GetPushNotificationsByRange(0, 10, r => range = r, e => throw e);
			Assert.Empty(range);
			android.DisablePushNotifications(null, e => throw e);
			// With push disabled, Receive produces no broadcast.
			Assert.Null(PushService.Receive(PlainPush));
		}

		[Fact]
		public void ReceiverTurnsPushesIntoModelsAndPushNotifierMessages()
		{
			Initialize();
			IxdaRia.PushNotificationManager.Android.EnablePushNotificationsWithProjectId("lorrotra-gcm", null, e => throw e);
			var messages = new List<string>();
			var subscriber = new object();
			// All three subscriptions share one subscriber object. MessagingCenter is static, so
			// finally unsubscribes them or they would receive later tests' messages.
			MessagingCenter.Subscribe<PushNotifier, PushNotification>(subscriber, "PushNotificationReceived", (s, p) => messages.Add("plain " + p.Title + "/" + p.Android.IconAlias));
			MessagingCenter.Subscribe<PushNotifier, Tuple<string, string>>(subscriber, "DeepLinkPushNotificationReceived", (s, t) => messages.Add("deep " + t.Item1));
			MessagingCenter.Subscribe<PushNotifier, Tuple<string, string, string>>(subscriber, "RichPushNotificationReceived", (s, t) => messages.Add("rich " + t.Item3));
			try {
				var receiver = new global::LormeTix.Android.PushBroadcastReceiver();
				var plain = PushService.Receive(PlainPush);
				Deliver(receiver, plain);
				Deliver(receiver, PushService.Receive(DeepPush));
				long rich = Received(PushService.Receive(RichPush));
				// The rich push reaches the receiver as its open broadcast, not as its receipt,
				// and the message carries its URL.
				Deliver(receiver, PushService.Open(rich));
				// There is one message per delivery, in delivery order, each formatted by the
				// matching handler above.
				Assert.Equal(new[] { "plain Breaking/ic_stat_push", "deep Politics", "rich https://www.lorrotra.example/live.html" }, messages);
				// The SDK's default handling ran after 005's: a notification shown, the rich push opened.
				Assert.Contains(Received(plain), PushService.Notifications);
				Assert.True(IxdaRia.PushNotificationManager.Common.GetPushNotification(rich).IsOpened);

				// A push removed before its notification is opened converts to null: no message.
				var open = PushService.Open(Received(plain));
				IxdaRia.PushNotificationManager.Common.RemoveAllPushNotifications();
				Deliver(receiver, open);
				// The count is still three, so the fourth delivery sent no message.
				Assert.Equal(3, messages.Count);
			} finally {
				MessagingCenter.Unsubscribe<PushNotifier, PushNotification>(subscriber, "PushNotificationReceived");
				MessagingCenter.Unsubscribe<PushNotifier, Tuple<string, string>>(subscriber, "DeepLinkPushNotificationReceived");
				MessagingCenter.Unsubscribe<PushNotifier, Tuple<string, string, string>>(subscriber, "RichPushNotificationReceived");
			}
		}

		/// <summary>A broadcast handed to the receiver on the main thread, as Android does (a loaded app's listeners run there too).</summary>
		static void Deliver(global::LormeTix.Android.PushBroadcastReceiver receiver, Android.Content.Intent broadcast)
		{
			// RunLoop runs the main loop on this same thread, so the posted action executes here
			// and done is read without a race.
			bool done = false;
			Android.OS.MainLoop.Post(() => {
				receiver.OnReceive(Android.App.Application.Context, broadcast);
				done = true;
			});
			Assert.True(TestSetup.RunLoop(() => done));
		}

		/// <summary>
		/// If the intent has no id extra, this returns 0.
		/// </summary>
		static long Received(Android.Content.Intent broadcast) => broadcast.GetLongExtra("com.ixdaria.push.extra.ID", 0);
	}
}
