// Stand-in for Android's activities and the rest of Android.App, Android.Content(.PM) and
// Android.OS that the app calls: starting an activity runs its lifecycle on the main loop
// (OnCreate, OnStart, OnResume; the one before it paused and stopped; a SingleTask activity that
// is alive is brought back), the window's content view is attached on the first resume,
// permissions requested are granted as a user would and reported back, dialogs and notifications
// keep what they are built with (a notification only on a channel the app made). Broadcasts go to
// the app's [BroadcastReceiver] classes whose [IntentFilter] takes the action, on the main loop.
// The device is API level 29; the app's package and icon come from its AndroidManifest.xml
// shipped beside it. The window measures and lays out its content at the screen's size (display
// metrics) when it is shown or changes.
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

		public const string NotificationService = "notification";

		public Java.Lang.Object GetSystemService(string name) => name == NotificationService ? new NotificationManager() : null;

		/// <summary>Starts the activity the intent names, on the main loop.</summary>
		public virtual void StartActivity(Intent intent) => Activity.Start(intent);

		/// <summary>On the main loop, a new instance of each receiver the app declares for the intent (the one it names, else
		/// those whose filter has its action) gets it, as receivers in the manifest do.</summary>
		public void SendBroadcast(Intent intent) => MainLoop.Post(() => {
			foreach (var type in AppClasses.Value.Where(t => t.GetCustomAttribute<BroadcastReceiverAttribute>()?.Enabled == true))
				if (intent.Component != null ? type == intent.Component : type.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)))
					((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(ApplicationContext, intent);
		});

		/// <summary>The classes of the app's assemblies (those built on Mono.Android), as its manifest would list them.</summary>
		internal static readonly Lazy<Type[]> AppClasses = new Lazy<Type[]>(() => Java.Interop.Jvm.Assemblies
			.Where(a => a.GetReferencedAssemblies().Any(n => n.Name == typeof(Context).Assembly.GetName().Name))
			.SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract).ToArray());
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

		/// <summary>For this app, an intent for its MainLauncher activity; null for a package the device does not have.</summary>
		public Intent GetLaunchIntentForPackage(string packageName)
		{
			var launcher = packageName == (string)Context.Manifest.Attribute("package") ? Context.AppClasses.Value.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true) : null;
			return launcher == null ? null : new Intent(Android.App.Application.Context, launcher);
		}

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

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }

		public string[] Actions { get; }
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
			decor = new DecorView(this);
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
			decor.RequestLayout();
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

		/// <summary>The back key, as Android 12 and later take it: the task's root activity goes to the back with its task, another ends.</summary>
		public virtual void OnBackPressed()
		{
			if (task.FirstOrDefault(a => !a.IsFinishing) == this)
				MoveTaskToBack();
			else
				Finish();
		}

		/// <summary>Ends the activity: paused if in front, stopped and destroyed.</summary>
		public void Finish()
		{
			IsFinishing = true;
			MainLoop.Post(End);
		}

		void End()
		{
			if (!task.Remove(this))
				return;
			if (Resumed == this)
				OnPause();
			OnStop();
			OnDestroy();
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

		/// <summary>The home button: the activity in front pauses and stops.</summary>
		internal static void MoveTaskToBack() => MainLoop.Post(() => {
			var front = Resumed;
			front?.OnPause();
			front?.OnStop();
		});

		/// <summary>The back key: the activity in front takes it.</summary>
		internal static void Back() => MainLoop.Post(() => Resumed?.OnBackPressed());

		/// <summary>Back from the launcher or the recent apps: the top activity starts and resumes again.</summary>
		internal static void MoveTaskToFront() => MainLoop.Post(() => {
			var top = task.LastOrDefault(a => !a.IsFinishing);
			if (top == null || top == Resumed)
				return;
			top.OnStart();
			top.OnResume();
		});

		/// <summary>The app's end (as a force stop): every activity paused if in front, stopped and destroyed.</summary>
		internal static void FinishTask() => MainLoop.Post(() => {
			foreach (var activity in task.AsEnumerable().Reverse().ToList()) {
				activity.IsFinishing = true;
				activity.End();
			}
		});

		/// <summary>Permissions asked for are granted (as the user would) and reported back on the main loop.</summary>
		internal void RequestPermissions(string[] permissions, int requestCode)
		{
			Grant(permissions);
			MainLoop.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray()));
		}

		/// <summary>The window's root: while attached, after a change (once for a burst of them, on the main loop) it
		/// measures and lays out its views at the screen's size.</summary>
		sealed class DecorView : FrameLayout
		{
			bool scheduled;

			public DecorView(Android.Content.Context context) : base(context) { }

			internal override void ScheduleLayout()
			{
				if (scheduled)
					return;
				scheduled = true;
				MainLoop.Post(() => {
					scheduled = false;
					if (!IsAttachedToWindow)
						return;
					var screen = Resources.DisplayMetrics;
					Measure(MeasureSpec.MakeMeasureSpec(screen.WidthPixels, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(screen.HeightPixels, MeasureSpecMode.Exactly));
					Layout(0, 0, screen.WidthPixels, screen.HeightPixels);
				});
			}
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

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 0x08000000,
	}

	/// <summary>An intent to run later on the app's behalf (a notification's tap or dismissal).</summary>
	[Register("android/app/PendingIntent")]
	public sealed class PendingIntent : Java.Lang.Object
	{
		readonly Action send;

		PendingIntent(Action send) { this.send = send; }

		public static PendingIntent GetBroadcast(Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags)
			=> new PendingIntent(() => context.SendBroadcast(intent));

		public void Send() => send();
	}

	public enum NotificationImportance
	{
		Low = 2,
		High = 4,
	}

	[Register("android/app/NotificationChannel")]
	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; }

		public string Id { get; }
	}

	/// <summary>The app's notification channels; a notification posted to no channel is not shown (from API 26).</summary>
	[Register("android/app/NotificationManager")]
	public class NotificationManager : Java.Lang.Object
	{
		static readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

		public void CreateNotificationChannel(NotificationChannel channel)
		{
			lock (channels)
				channels.TryAdd(channel.Id, channel);
		}

		public NotificationChannel GetNotificationChannel(string channelId)
		{
			lock (channels)
				return channels.TryGetValue(channelId, out var channel) ? channel : null;
		}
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
		Kitkat = 19,
		M = 23,
		O = 26,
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
