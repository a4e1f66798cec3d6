// Stand-in for Android's activities and the rest of Android.App, Android.Content(.PM) and
// Android.OS that the app calls: starting an activity runs its lifecycle on the main loop
// (OnCreate, OnStart, OnResume; the one before it paused and stopped; a SingleTask activity that
// is alive is brought back), the window's content view is attached on the first resume,
// permissions requested are granted as a user would and reported back, dialogs and notifications
// keep what they are built with. The device is API level 29; the app's package and icon come from
// its AndroidManifest.xml shipped beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
	}

	public partial class Context
	{
		static readonly HashSet<string> granted = new HashSet<string>();
		static XElement manifest;

		/// <summary>The app's AndroidManifest.xml (Properties/ beside the app, as built into the APK).</summary>
		internal static XElement Manifest => manifest ??= XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Root;

		public virtual Context ApplicationContext => Android.App.Application.Context;

		public string PackageName => (string)Manifest.Attribute("package");

		public PackageManager PackageManager => PackageManager.Instance;

		public Resources Resources => Resources.App;

		public AssetManager Assets => AssetManager.App;

		public Permission CheckPermission(string permission, int pid, int uid) => IsGranted(permission) ? Permission.Granted : Permission.Denied;

		internal static bool IsGranted(string permission)
		{
			lock (granted)
				return granted.Contains(permission);
		}

		internal static void Grant(IEnumerable<string> permissions)
		{
			lock (granted)
				granted.UnionWith(permissions);
		}

		public Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass) => serviceClass.Type == typeof(AppOpsManager) ? new AppOpsManager() : null;

		/// <summary>Starts the activity the intent names, on the main loop.</summary>
		public virtual void StartActivity(Intent intent) => Activity.Start(intent);
	}

	public partial class Intent
	{
		public Intent(Context packageContext, Type type) { Component = type; }

		/// <summary>The activity (or receiver) class the intent is for.</summary>
		public Type Component { get; }

		public ActivityFlags Flags { get; private set; }

		public Intent SetFlags(ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public string Name { get; set; }
		public bool Exported { get; set; }
		public bool Enabled { get; set; } = true;
	}

	public enum DialogButtonType
	{
		Positive = -1,
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }

		public int Which { get; }
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}

	[Flags]
	public enum PackageInfoFlags
	{
		MetaData = 0x80,
	}

	[Register("android/content/pm/ApplicationInfo")]
	public class ApplicationInfo : Java.Lang.Object
	{
		public int Icon { get; set; }
	}

	/// <summary>The device's package manager, which knows this one app.</summary>
	[Register("android/content/pm/PackageManager")]
	public class PackageManager : Java.Lang.Object
	{
		internal static PackageManager Instance { get; } = new PackageManager();

		public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
		{
			var manifest = Context.Manifest;
			if (packageName != (string)manifest.Attribute("package"))
				throw new NameNotFoundException(packageName);
			var icon = (string)manifest.Element("application")?.Attribute(Resources.AndroidNs + "icon");
			return new ApplicationInfo { Icon = Resources.IdOfReference(icon) };
		}

		public string[] GetPackagesForUid(int uid) => uid == Process.MyUid() ? new[] { (string)Context.Manifest.Attribute("package") } : null;

		public class NameNotFoundException : Exception
		{
			public NameNotFoundException(string name) : base(name) { }
		}
	}
}

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	/// <summary>An activity: its window (a decor view holding the content view) and its lifecycle, run on the main loop.</summary>
	[Register("android/app/Activity")]
	public class Activity : Android.Content.Context
	{
		static readonly List<Activity> task = new List<Activity>();
		readonly FrameLayout decor;
		readonly FrameLayout content;

		public Activity()
		{
			decor = new FrameLayout(this);
			content = new FrameLayout(this) { Id = Window.IdAndroidContent };
			decor.AddView(content);
		}

		/// <summary>The activity in the foreground (resumed), if any.</summary>
		internal static Activity Resumed { get; private set; }

		public Intent Intent { get; set; }

		public bool IsFinishing { get; private set; }

		public LayoutInflater LayoutInflater => LayoutInflater.From(this);

		public View FindViewById(int id) => decor.FindViewById(id);

		public void SetContentView(View view)
		{
			content.RemoveAllViews();
			content.AddView(view);
		}

		public void RunOnUiThread(Action action)
		{
			if (MainLoop.IsMainThread)
				action();
			else
				MainLoop.Post(action);
		}

		protected virtual void OnCreate(Bundle savedInstanceState) { }

		protected virtual void OnStart() { }

		protected virtual void OnResume()
		{
			Resumed = this;
			if (!decor.IsAttachedToWindow)
				decor.DispatchAttached(true);
		}

		protected virtual void OnPause()
		{
			if (Resumed == this)
				Resumed = null;
		}

		protected virtual void OnStop() { }

		protected virtual void OnDestroy()
		{
			if (decor.IsAttachedToWindow)
				decor.DispatchAttached(false);
		}

		protected virtual void OnNewIntent(Intent intent) { }

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

		/// <summary>Ends the activity: paused if in front, stopped and destroyed.</summary>
		public void Finish()
		{
			IsFinishing = true;
			MainLoop.Post(() => {
				if (!task.Remove(this))
					return;
				if (Resumed == this)
					OnPause();
				OnStop();
				OnDestroy();
			});
		}

		/// <summary>As the system starts an activity: a SingleTask one that is alive comes back with the intent, else a new one is made and the one in front stops.</summary>
		internal static void Start(Intent intent)
		{
			var type = intent.Component ?? throw new ArgumentException("The intent names no activity.");
			MainLoop.Post(() => {
				var attr = type.GetCustomAttribute<ActivityAttribute>();
				var previous = Resumed;
				var existing = attr?.LaunchMode >= LaunchMode.SingleTask ? task.LastOrDefault(a => a.GetType() == type && !a.IsFinishing) : null;
				if (existing == previous && existing != null) {
					existing.OnNewIntent(intent);
					return;
				}
				previous?.OnPause();
				var activity = existing ?? (Activity)Activator.CreateInstance(type);
				if (existing == null) {
					activity.Intent = intent;
					task.Add(activity);
					activity.OnCreate(null);
				} else
					activity.OnNewIntent(intent);
				activity.OnStart();
				activity.OnResume();
				if (previous != null && !previous.IsFinishing) {
					previous.OnStop();
					if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
						previous.Finish();
				}
			});
		}

		/// <summary>Permissions asked for are granted (as the user would) and reported back on the main loop.</summary>
		internal void RequestPermissions(string[] permissions, int requestCode)
		{
			Grant(permissions);
			MainLoop.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray()));
		}
	}

	[Register("android/app/Service")]
	public abstract class Service : Android.Content.Context
	{
		protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public abstract IBinder OnBind(Android.Content.Intent intent);
	}

	public class Dialog : Java.Lang.Object
	{
		public bool IsShowing { get; private set; }

		public void Show() => IsShowing = true;

		public void Dismiss() => IsShowing = false;
	}

	/// <summary>A dialog with its message and positive button; a click on the button runs its handler and closes the dialog.</summary>
	public class AlertDialog : Dialog
	{
		readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();

		public string Message { get; private set; }

		public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var button) ? button : null;

		public class Builder : Java.Lang.Object
		{
			readonly Android.Content.Context context;
			readonly AlertDialog dialog = new AlertDialog();

			public Builder(Android.Content.Context context) { this.context = context; }

			public Builder SetMessage(string message)
			{
				dialog.Message = message;
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler)
			{
				var button = new Button(context) { Text = text };
				button.Click += (s, e) => {
					handler?.Invoke(dialog, new Android.Content.DialogClickEventArgs((int)Android.Content.DialogButtonType.Positive));
					dialog.Dismiss();
				};
				dialog.buttons[(int)Android.Content.DialogButtonType.Positive] = button;
				return this;
			}

			public AlertDialog Create() => dialog;
		}
	}

	/// <summary>An intent to run later on the app's behalf (a notification's tap or dismissal).</summary>
	[Register("android/app/PendingIntent")]
	public sealed class PendingIntent : Java.Lang.Object
	{
		readonly Action send;

		internal PendingIntent(Action send) { this.send = send; }

		/// <summary>Sends the intent as a broadcast when the pending intent is sent.</summary>
		public static PendingIntent GetBroadcast(Android.Content.Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(() => context.SendBroadcast(intent));

		public void Send() => send();
	}

	/// <summary>A notification as it was built: texts, icons, channel and its intents.</summary>
	[Register("android/app/Notification")]
	public class Notification : Java.Lang.Object
	{
		public string ChannelId { get; internal set; }
		public int SmallIcon { get; internal set; }
		public Bitmap LargeIcon { get; internal set; }
		public string Title { get; internal set; }
		public string Text { get; internal set; }
		public string BigText { get; internal set; }
		public bool AutoCancel { get; internal set; }
		public PendingIntent ContentIntent { get; internal set; }
		public PendingIntent DeleteIntent { get; internal set; }
		public RemoteViews ContentView { get; internal set; }
	}

	public enum AppOpsManagerMode
	{
		Allowed = 0,
		Ignored = 1,
	}

	/// <summary>App ops: an op follows its permission's grant.</summary>
	[Register("android/app/AppOpsManager")]
	public class AppOpsManager : Java.Lang.Object
	{
		public static string PermissionToOp(string permission)
			=> permission.StartsWith("android.permission.") ? "android:" + permission.Substring("android.permission.".Length).ToLowerInvariant() : null;

		public AppOpsManagerMode NoteProxyOp(string op, string proxiedPackageName)
			=> Android.Content.Context.IsGranted("android.permission." + op.Substring("android:".Length).ToUpperInvariant()) ? AppOpsManagerMode.Allowed : AppOpsManagerMode.Ignored;
	}
}

namespace Android.Runtime
{
	/// <summary>Marks an int that the binding generator made an enum.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}
}

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		M = 23,
		Q = 29,
	}

	public static class Build
	{
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
		}
	}

	public static class Process
	{
		public static int MyPid() => Environment.ProcessId;

		/// <summary>The app's Linux user id (the first app uid).</summary>
		public static int MyUid() => 10000;
	}

	/// <summary>A handler of the main thread's looper.</summary>
	public class Handler : Java.Lang.Object
	{
		public bool Post(Java.Lang.IRunnable r)
		{
			MainLoop.Post(r.Run);
			return true;
		}
	}

	[Register("android/os/IBinder", "", "")]
	public interface IBinder : IJavaObject
	{
	}

	[Register("android/os/Binder")]
	public class Binder : Java.Lang.Object, IBinder
	{
		protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}
}
