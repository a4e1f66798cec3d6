// Stand-in for Android's app context, intents and broadcast receivers (Android.Content,
// Android.App.Application, Android.OS.Bundle), android.util.Pair and android.location.Location:
// plain C# objects that are their own Java-side objects.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	[Register("android/content/Context")]
	public class Context : Java.Lang.Object
	{
		public Context() { }

		protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}

	/// <summary>An intent: its action and the extras put into it.</summary>
	[Register("android/content/Intent")]
	public class Intent : Java.Lang.Object
	{
		readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent(string action) { Action = action; }

		public string Action { get; set; }

		public Intent PutExtra(string name, string value)
		{
			extras[name] = value;
			return this;
		}

		public Intent PutExtra(string name, long value)
		{
			extras[name] = value;
			return this;
		}

		public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;

		public long GetLongExtra(string name, long defaultValue) => extras.TryGetValue(name, out var v) && v is long l ? l : defaultValue;
	}

	[Register("android/content/BroadcastReceiver")]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver() { }

		protected BroadcastReceiver(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

		public abstract void OnReceive(Context context, Intent intent);
	}
}

namespace Android.App
{
	[Register("android/app/Application")]
	public class Application : Android.Content.Context
	{
		static Android.Content.Context context;

		/// <summary>The process-wide application context.</summary>
		public static Android.Content.Context Context => context ??= new Application();
	}
}

namespace Android.OS
{
	/// <summary>Saved instance state handed to OnCreate; the stand-in starts every activity fresh (null).</summary>
	[Register("android/os/Bundle")]
	public sealed class Bundle : Java.Lang.Object
	{
	}
}

namespace Android.Util
{
	[Register("android/util/Pair")]
	public class Pair : Java.Lang.Object
	{
		public Pair(Java.Lang.Object first, Java.Lang.Object second)
		{
			First = first;
			Second = second;
		}

		public Java.Lang.Object First { get; }

		public Java.Lang.Object Second { get; }
	}
}

namespace Android.Locations
{
	[Register("android/location/Location")]
	public class Location : Java.Lang.Object
	{
		public Location(string provider) { Provider = provider; }

		public string Provider { get; }
	}
}
