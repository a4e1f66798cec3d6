// Stand-in for the device around the app (what stubs/Device and the tests do as the user and the
// system): the launcher's tap on the app's icon, the home button, the back key, coming back to the
// app and a force stop. (The system's broadcasts go through Context.SendBroadcast.)
using Android.Content;

namespace Android.App
{
	public static class Host
	{
		/// <summary>The launcher's tap: the app's MainLauncher activity is started in a new task (on the main loop).</summary>
		public static void Launch()
		{
			var context = Application.Context;
			var intent = context.PackageManager.GetLaunchIntentForPackage(context.PackageName) ?? throw new System.InvalidOperationException("The app has no activity marked MainLauncher = true.");
			context.StartActivity(intent.SetFlags(ActivityFlags.NewTask));
		}

		/// <summary>The home button: the app goes to the background.</summary>
		public static void Pause() => Activity.MoveTaskToBack();

		/// <summary>The back key: the activity in front handles it (OnBackPressed).</summary>
		public static void Back() => Activity.Back();

		/// <summary>Back to the app from the recent apps.</summary>
		public static void Resume() => Activity.MoveTaskToFront();

		/// <summary>A force stop: every activity of the app ends; a later Launch starts it afresh.</summary>
		public static void Stop() => Activity.FinishTask();
	}
}
