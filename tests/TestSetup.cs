using System;
using System.IO;
using System.Runtime.CompilerServices;
using Android.App;
using Android.OS;
using NewsServer;
using Plugin.CurrentActivity;
using Xunit;
using Application = Xamarin.Forms.Application;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lorrotra.Tests
{
	static class TestSetup
	{
		static bool formsReady;

		/// <summary>Forms.Init as MainActivity runs it, once for the test run.</summary>
		public static void InitForms()
		{
			lock (typeof(TestSetup)) {
				if (!formsReady)
					Xamarin.Forms.Forms.Init(Android.App.Application.Context, null);
				formsReady = true;
			}
		}

		/// <summary>The app as stubs/Device starts it: the news site up (the app's HTTP routed to it), any app
		/// running force-stopped, the launcher activity launched through Host, the main loop run until
		/// MainActivity is in front with a new application.</summary>
		public static NewsSite StartApp()
		{
			var site = NewsSite.Start();
			site.Trust();
			var before = Application.Current;
			Host.Stop();
			Host.Launch();
			Assert.True(RunLoop(() => Application.Current != before && CrossCurrentActivity.Current.Activity is Lorrotra.Droid.MainActivity));
			return site;
		}

		/// <summary>Runs the main loop on this thread until done() holds (at most 20 s).</summary>
		public static bool RunLoop(Func<bool> done) => MainLoop.RunUntil(done, TimeSpan.FromSeconds(20));

		// The app's settings (my articles, push choices) go to a fresh file for each test run.
		[ModuleInitializer]
		internal static void Init()
		{
			Environment.SetEnvironmentVariable("LORROTRA_SETTINGS_FILE", Path.Combine(Path.GetTempPath(), "lorrotra-tests-" + Guid.NewGuid().ToString("N") + ".json"));
		}
	}
}
