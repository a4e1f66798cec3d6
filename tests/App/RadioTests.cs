/*
 * Drives the radio tab end to end on Android and records, in order, the events the native radio
 * manager raises. Each test starts the app and its news site, releases any earlier player
 * connection and subscribes to the five events. It then acts through the page's toggle button, the
 * notification's buttons or the library directly. It pumps the main loop until an expected event
 * arrives and checks the event order, IsPlaying, the view model's status and the notification's
 * icon. A final test compares the current programme with the site's feed read just before and just
 * after the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using Lorrotra.ViewModels;
using NewsServer;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;
using Id = Lorrotra.Droid.Resource.Id;
using View = Android.Views.View;
using Button = Xamarin.Forms.Button;

namespace Lorrotra.Tests.App
{
	/// <summary>The radio tab: RadioPage → RadioViewModel → RadioManager → IRadioManagerAndroid (002) → the 006
	/// binding → the library's Java side, its callbacks back as events, its notification's buttons through the
	/// app's receiver.</summary>
	[Collection("Android")]
	public class RadioTests : IDisposable
	{
		static TabBarPage tabs => (TabBarPage)Xamarin.Forms.Application.Current.MainPage;
		readonly List<string> heard = new List<string>();
		/// <summary>
		/// Handlers are kept by name so Dispose removes the very delegates it added; a new lambda
		/// there would not unsubscribe, and later tests would hear doubled events.
		/// </summary>
		readonly Dictionary<string, EventHandler> handlers = new Dictionary<string, EventHandler>();
		readonly RadioManager manager;
		readonly NewsSite site;

		public RadioTests()
		{
			TestSetup.InitForms();
			site = TestSetup.StartApp();
			manager = RadioManager.Shared;
			// A fresh start: the player service let go (a stream playing stops), then the events heard.
			CO.Pririnor.Library.Radio.RadioManager.With(Android.App.Application.Context).Disconnect();
			// Lets the disconnect's callbacks run before the handlers are attached, so heard
			// starts empty.
			MainLoop.RunPending();
			var radio = manager.AndroidManager;
			radio.RadioConnected += handlers["connected"] = (s, e) => heard.Add("connected");
			radio.RadioLoading += handlers["loading"] = (s, e) => heard.Add("loading");
			radio.RadioStarted += handlers["started"] = (s, e) => heard.Add("started");
			radio.RadioStopped += handlers["stopped"] = (s, e) => heard.Add("stopped");
			radio.RadioError += handlers["error"] = (s, e) => heard.Add("error");
		}

		public void Dispose()
		{
			site.Dispose();
			var radio = manager.AndroidManager;
			radio.RadioConnected -= handlers["connected"];
			radio.RadioLoading -= handlers["loading"];
			radio.RadioStarted -= handlers["started"];
			radio.RadioStopped -= handlers["stopped"];
			radio.RadioError -= handlers["error"];
		}

		/// <summary>
		/// Fails the test unless done becomes true within five seconds of running the main loop.
		/// </summary>
		static void Pump(Func<bool> done) => Assert.True(MainLoop.RunUntil(done, TimeSpan.FromSeconds(5)));

		/// <summary>The radio notification as the shade shows it, or null.</summary>
		static View Notification()
		{
			// Throws if more than one notification is on the "Radio" channel; with none, shown is
			// null and so is the result.
			var shown = NotificationManagerCompat.Active.Values.SingleOrDefault(n => n.ChannelId == "Radio");
			return shown?.ContentView.Apply(Android.App.Application.Context, null);
		}

		static RadioPage RadioTab()
		{
			var tab = tabs.Children.Last();
			// The radio tab must be the last child, checked by its title and icon before the cast.
			Assert.Equal(("ΡΑΔΙΟΦΩΝΟ", "radio.png"), (tab.Title, ((FileImageSource)tab.IconImageSource).File));
			return (RadioPage)((NavigationPage)tab).RootPage;
		}

		static string ButtonImage(RadioPage page) => ((FileImageSource)page.FindByName<Button>("TogglePlaybackButton").ImageSource).File;

		static string PlayPauseIcon() => ((ImageView)Notification().FindViewById(Id.notification_play_pause)).Drawable.ToString();

		[Fact]
		public void PlayAndStopOnTheRadioTabStartAndStopTheStream()
		{
			var page = RadioTab();
			var model = (RadioViewModel)page.BindingContext;
			var toggle = (IButtonController)page.FindByName<Button>("TogglePlaybackButton");

			toggle.SendClicked();
			Pump(() => heard.Contains("started"));
			// With the service released in the constructor, the first play connects before it
			// loads and starts.
			Assert.Equal(new[] { "connected", "loading", "started" }, heard);
			Assert.True(manager.IsPlaying);
			Assert.Equal("Playing", model.PlaybackStatus);
			Assert.Equal("Radiofono 24/7", ((TextView)Notification().FindViewById(Id.notification_title)).Text);
			Assert.Equal("drawable/ic_radio_pause", PlayPauseIcon());

			heard.Clear();
			toggle.SendClicked();
			Pump(() => heard.Contains("stopped"));
			// Stopping keeps the connection, so no connected or loading event follows.
			Assert.Equal(new[] { "stopped" }, heard);
			Assert.False(manager.IsPlaying);
			Assert.Equal("Stopped", model.PlaybackStatus);
			Assert.Equal("drawable/ic_radio_play", PlayPauseIcon());
		}

		[Fact]
		public void NotificationPlayPauseTogglesAndCloseStopsAndRemovesIt()
		{
			var page = RadioTab();
			// Not awaited: Pump runs the main loop until the start and the page's button image
			// both show it.
			manager.PlayRadioAsync();
			Pump(() => heard.Contains("started") && ButtonImage(page) == "pause.png");

			heard.Clear();
			Notification().FindViewById(Id.notification_play_pause).PerformClick();
			// The stop reaches the radio page as the library's stopped event.
			Pump(() => heard.Contains("stopped") && ButtonImage(page) == "play.png");
			Assert.False(manager.IsPlaying);
			Assert.Equal("drawable/ic_radio_play", PlayPauseIcon());

			Notification().FindViewById(Id.notification_play_pause).PerformClick();
			Pump(() => heard.Contains("started"));
			Assert.True(manager.IsPlaying);
			// The pause's stopped comes first, then the resume's loading and started; no
			// connected, since the connection stayed.
			Assert.Equal(new[] { "stopped", "loading", "started" }, heard);

			Notification().FindViewById(Id.notification_close).PerformClick();
			Pump(() => Notification() == null);
			Assert.False(manager.IsPlaying);
			// Close both stops the stream and removes the notification, checked after the wait for
			// its removal.
			Assert.Equal("stopped", heard.Last());
		}

		[Fact]
		public void StreamUrlThatCannotBePlayedReportsAnError()
		{
			// Calls the library directly, past RadioManager, so the failure is seen only through
			// the events.
			CO.Pririnor.Library.Radio.RadioManager.With(Android.App.Application.Context).StartRadio("stream.radiojar.com/STREAM_ID");
			Pump(() => heard.Contains("error"));
			Assert.Equal(new[] { "connected", "loading", "error" }, heard);
			Assert.False(manager.IsPlaying);
		}

		[Fact]
		public async Task NowOnAirIsTodaysShowAtThePhonesTime()
		{
			// Timestamps bracket the call so the expected show can be taken at either end.
			var before = DateTime.Now;
			var onAir = await manager.GetCurrentProgram();
			var after = DateTime.Now;

			var programme = JObject.Parse(await new HttpClient().GetStringAsync("https://www.newsportal.example/latest.json?profile=mstat&items=100&types=event"));
			// The show on air at a time, as (duration, title, hosts); none in the day's last second.
			(string, string, string)? Show(DateTime now)
			{
				string today = new[] { "ΚΥΡΙΑΚΗ", "ΔΕΥΤΕΡΑ", "ΤΡΙΤΗ", "ΤΕΤΑΡΤΗ", "ΠΕΜΠΤΗ", "ΠΑΡΑΣΚΕΥΗ", "ΣΑΒΒΑΤΟ" }[(int)now.DayOfWeek];
				// Keeps entries with an empty eidiseistext that list today; index 0 of the day
				// array pairs with Sunday, as DayOfWeek does.
				var expected = programme["data"]
					.Where(e => (string)e["eidiseistext"] == "" && e["eventDays"].Any(d => (string)d["day"] == today))
					.Where(e => {
						// A duration such as "09:00 - 11:00" splits into 9:00 and 11:00; the range
						// is half-open, so at 11:00 the next show matches.
						var times = ((string)e["eventDuration"]).Split(" - ").Select(TimeSpan.Parse).ToArray();
						return times[0] <= now.TimeOfDay && now.TimeOfDay < times[1];
					})
					.OrderByDescending(e => (bool)e["dontshowtoprogram"]).FirstOrDefault();
				if (expected == null)
					return null;
				// Blank host titles are dropped; if authItem has entries but all are blank, hosts
				// joins to an empty string rather than falling back.
				var hosts = expected["authItem"].Select(a => (string)a["title"]).Where(h => h != "").ToList();
				// The author field is used only when authItem is empty.
				return ((string)expected["eventDuration"], (string)expected["title"], expected["authItem"].Any() ? string.Join(", ", hosts) : (string)expected["author"]);
			}
			// The phone's time read during the call: the show at its start or, past a change of show, at its end.
			Assert.Contains(onAir == null ? ((string, string, string)?)null : (onAir.Duration, onAir.Title, onAir.Authors), new[] { Show(before), Show(after) });
		}
	}
}
