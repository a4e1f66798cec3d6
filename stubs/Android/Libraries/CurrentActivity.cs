// Stand-in for Plugin.CurrentActivity: once initialised, Activity is the activity in the foreground
// (null while the app is in the background), followed through the activities' lifecycle.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		Activity Activity { get; }

		void Init(Application application);

		void Init(Activity activity, Bundle bundle);
	}

	public static class CrossCurrentActivity
	{
		public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

		sealed class CurrentActivityImplementation : ICurrentActivity
		{
			bool tracking;

			public Activity Activity => tracking ? Activity.Resumed : null;

			public void Init(Application application) => tracking = true;

			public void Init(Activity activity, Bundle bundle) => tracking = true;
		}
	}
}
