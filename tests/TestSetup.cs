using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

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

		// The app's settings (my articles, push choices) go to a fresh file for each test run.
		[ModuleInitializer]
		internal static void Init()
		{
			Environment.SetEnvironmentVariable("LORROTRA_SETTINGS_FILE", Path.Combine(Path.GetTempPath(), "lorrotra-tests-" + Guid.NewGuid().ToString("N") + ".json"));
		}
	}
}
