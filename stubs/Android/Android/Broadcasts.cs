// Stand-in for Android's broadcast delivery to the receivers an app declares in its manifest
// (Context.SendBroadcast, [IntentFilter]) and PendingIntentFlags: a broadcast goes, on the main
// loop, to a new instance of each enabled [BroadcastReceiver] class whose [IntentFilter] lists
// its action.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }

		public string[] Actions { get; }
	}

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 0x08000000,
	}
}

namespace Android.Content
{
	public partial class Context
	{
		public void SendBroadcast(Intent intent)
		{
			var receivers = Java.Interop.Jvm.Assemblies.SelectMany(a => {
				try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
			}).Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract
				&& t.GetCustomAttribute<BroadcastReceiverAttribute>()?.Enabled == true
				&& t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
			foreach (var type in receivers)
				MainLoop.Post(() => ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(this, intent));
		}
	}
}
