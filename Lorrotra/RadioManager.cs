/*
 * Controls live radio playback and finds the current program. Playback and the IsPlaying check go
 * to a platform service from DependencyService on Android and to CrossMediaManager elsewhere, and
 * volume works only off Android. GetCurrentProgram loads the schedule JSON into the nested
 * RadioProgram, Entry, Day and Author classes. It then keeps event entries listed for today's
 * Greek weekday name and picks the one whose time range contains the current time. GetCurrentSong
 * always yields null, because the song feed returns an empty list.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;

using Xamarin.Forms;
using Plugin.MediaManager;
using Plugin.MediaManager.Abstractions.EventArguments;
using Lorrotra.Managers;
using Plugin.MediaManager.Abstractions.Enums;
using Newtonsoft.Json;
using Lorrotra.Models;
using Lorrotra.Utility;
using Xamarin.Forms.Internals;
using LormeTix;
using LormeTix.Models;

namespace Lorrotra
{
	public class RadioManager
    {
		private static RadioManager shared;

		public IRadioManagerAndroid AndroidManager { get; private set; }

		public bool IsPlaying
		{
			get
			{
				if (Device.RuntimePlatform == Device.Android)
					return AndroidManager.IsPlaying();

				return CrossMediaManager.Current.Status == MediaPlayerStatus.Playing;
			}
			// The setter does not wait for the returned task, so it returns at once and any
			// playback error is not observed here.
			set
			{
				if (value)
					PlayRadioAsync();
				else
					StopRadioAsync();
			}
		}

		public float MinVolume { get { return 0; } }
		public float MaxVolume { get { return 1; } }
		/// <summary>
		/// On Android this reads 0 and ignores writes, since volume goes only through
		/// CrossMediaManager; values run from MinVolume 0 to MaxVolume 1.
		/// </summary>
		public float CurrentVolume
		{
			get
			{
				if (Device.RuntimePlatform != Device.Android)
					return CrossMediaManager.Current.VolumeManager.CurrentVolume;

				return 0;
			}
			set
			{
				if (Device.RuntimePlatform != Device.Android)
					CrossMediaManager.Current.VolumeManager.CurrentVolume = value;
			}
		}

		public static RadioManager Shared
		{
			get
			{
				if (shared == null)
					shared = new RadioManager();
				
				return shared;
			}
		}

		private RadioManager()
		{
			// DependencyService.Get returns null when no implementation is registered;
			// AndroidManager is only used behind Android checks.
			AndroidManager = DependencyService.Get<IRadioManagerAndroid>();
		}

		public void Connect()
		{
			if (Device.RuntimePlatform == Device.Android)
				AndroidManager.Connect();
		}

		public async Task PlayRadioAsync()
		{
			// The Android call is not awaited, so on Android the task completes at once.
			if (Device.RuntimePlatform == Device.Android)
				AndroidManager.Play("http://stream.radiojar.com/STREAM_ID");
			else
				await CrossMediaManager.Current.Play("http://stream.radiojar.com/STREAM_ID");
		}

		public async Task StopRadioAsync()
		{
			if (Device.RuntimePlatform == Device.Android)
				AndroidManager.Stop();
			else
				await CrossMediaManager.Current.Stop();
		}

		#region Program 

		/// <summary>
		/// Plain public-field classes that receive the deserialized schedule JSON.
		/// </summary>
		public class RadioProgram
		{
			public List<Entry> data;
			public RadioProgram()
			{
				data = new List<Entry>();
			}
		}

		public class Entry
		{
			public string title;
			public string author;
			public List<Author> authItem;
			public List<Day> eventDays;
			public string eventDuration;
			public bool dontshowtoprogram;
			public string eidiseistext;
			public string enthetotext;
			public string type;
			/// <summary>
			/// The lists start empty, so an entry whose JSON lacks them still has usable lists.
			/// </summary>
			public Entry() {
				authItem = new List<Author>();
				eventDays = new List<Day>();
			}
		}


		public class Day
		{
			public string day;
			public Day () {
			}
		}

		public class Author
		{
			public string title;
			public Author() {
			}
		}

		/// <summary>
		/// Any failure, whether network or parse, yields an empty list, so callers cannot tell an
		/// error from an empty day.
		/// </summary>
		async Task<List<Entry>> GetTodayFeed()
		{
			string url = "https://www.newsportal.example/latest.json?profile=mstat&items=100&types=event";
			try
			{
				var jsonContent = await NetworkManager.Shared.GetFeed(url);
				RadioProgram program = ObjectSerializer.DeserializeFromJson<RadioProgram>(jsonContent);
				List<Entry> entries = program.data;

				// Get today
				string todayAsString = GetTodayAsString();

				// Choose Only correct day and isEvent 
				List<Entry> tmpEntries = new List<Entry>();
				foreach (Entry entry in entries)
				{
					// For example, on a Monday an event with eventDays ["ΔΕΥΤΕΡΑ"] and both texts
					// empty is kept.
					if ("event".Equals(entry.type) &&
						string.IsNullOrEmpty(entry.eidiseistext) && 
						string.IsNullOrEmpty(entry.enthetotext) &&
						IsProgramEntryToday(entry, todayAsString))
					{
						tmpEntries.Add(entry);
					}
				}

				return tmpEntries;
			}catch(Exception e)
			{
				return new List<Entry>();
			}
		}

		/// <summary>
		/// Uses the device's local date. The names must match the feed's day strings exactly, since
		/// the comparison is ordinal.
		/// </summary>
		string GetTodayAsString()
		{
			DateTime today = DateTime.Now;
			switch (today.DayOfWeek)
			{
				case DayOfWeek.Sunday:
					return "ΚΥΡΙΑΚΗ";
				case DayOfWeek.Monday:
					return "ΔΕΥΤΕΡΑ";
				case DayOfWeek.Tuesday:
					return "ΤΡΙΤΗ";
				case DayOfWeek.Wednesday:
					return "ΤΕΤΑΡΤΗ";
				case DayOfWeek.Thursday:
					return "ΠΕΜΠΤΗ";
				case DayOfWeek.Friday:
					return "ΠΑΡΑΣΚΕΥΗ";
				case DayOfWeek.Saturday:
					return "ΣΑΒΒΑΤΟ";
				default:
					return "";
			}
		}

		bool IsProgramEntryToday(Entry entry, string todayAsString)
		{
			// One exact match among eventDays is enough.
			return entry.eventDays.Count((day) => todayAsString.Equals(day.day)) > 0;
		}

		/// <summary>
		/// GetTodayFeed already catches its own errors; the try here covers a null eventDuration or
		/// an unparseable time, either of which makes the whole result null.
		/// </summary>
		public async Task<RadioProgramEntry> GetCurrentProgram()
		{
			List<Entry> programEntries = await RadioManager.Shared.GetTodayFeed();

			try
			{
				List<Entry> entriesOfToday = new List<Entry>();
				foreach (Entry entry in programEntries)
				{
					// Splits on the characters '-' and ' ', not on the whole string: "10:00 -
					// 12:00" becomes ["10:00", "", "", "12:00"], so index 0 is the start and index
					// 3 the end.
					string[] timesTable = entry.eventDuration.Split("- -".ToCharArray());
					// Entries in another shape are skipped.
					if (timesTable.Count() >= 4)
					{
						TimeSpan duratiomFrom = TimeSpan.Parse(timesTable[0]);
						TimeSpan durationTo = TimeSpan.Parse(timesTable[3]);
						TimeSpan now = DateTime.Now.TimeOfDay;

						// The end is exclusive; a show such as 23:00 - 01:00 wraps past midnight.
						if (duratiomFrom <= durationTo ? now >= duratiomFrom && now < durationTo : now >= duratiomFrom || now < durationTo)
						{
							// For a 23:00 - 01:00 show checked at 00:30, the start is after the
							// end, so the or-branch applies, and 00:30 < 01:00 keeps the entry.
							entriesOfToday.Add(entry);
						}
					}
				}

				// An entry flagged dontshowtoprogram takes priority; otherwise the first matching
				// entry in feed order is used.
				foreach (Entry entry in entriesOfToday)
				{
					if (entry.dontshowtoprogram)
					{
						return new RadioProgramEntry(entry.eventDuration, entry.title, GetEntryAuthors(entry));
					}
				}

				if (entriesOfToday.Count == 0)
					return null;

				return new RadioProgramEntry(entriesOfToday[0].eventDuration, entriesOfToday[0].title, GetEntryAuthors(entriesOfToday[0]));
			}catch (Exception e)
			{
				return null;
			}
		}

		/// <summary>
		/// Falls back to the single author field only when authItem is empty. Otherwise it joins
		/// the non-empty titles, so ["A", "", "B"] gives "A, B", and all-empty titles give "".
		/// </summary>
		string GetEntryAuthors(Entry entry)
		{
			if (entry.authItem.Count() == 0)
				return entry.author;

			string allAuthors = "";
			string separtor = "";
			foreach (Author author in entry.authItem)
			{
				if (!string.IsNullOrEmpty(author.title))
				{
					allAuthors += separtor + author.title;
					separtor = ", ";
				}
			}
			return allAuthors;
		}

		#endregion

		#region Song

		async Task<List<SongEntry>> GetCurrentSongFeed()
		{
			return new List<SongEntry>();
		}

		public async Task<SongEntry> GetCurrentSong()
		{
			var songs = await RadioManager.Shared.GetCurrentSongFeed();
			return songs.FirstOrDefault();
		}

		#endregion

		#region CrossMedia Funcs

		/// <summary>
		/// Attaches empty handlers to each CrossMediaManager event, so it changes no state.
		/// </summary>
		void DebugPlayback()
		{
			CrossMediaManager.Current.StatusChanged += (sender, e) =>
			{
			};

			CrossMediaManager.Current.PlayingChanged += (sender, e) =>
			{
			};

			CrossMediaManager.Current.BufferingChanged += (sender, e) =>
			{
			};

			CrossMediaManager.Current.MediaFileChanged += (sender, e) =>
			{
			};

			CrossMediaManager.Current.VolumeManager.VolumeChanged += (sender, e) =>
			{
			};
		}

		#endregion
	}
}
