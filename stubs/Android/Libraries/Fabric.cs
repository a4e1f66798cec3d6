// Stand-in for Fabric with its Crashlytics kit (the Bindings.FabricSdk / Bindings.CrashlyticsKit
// bindings): Fabric.With starts the kits once; Crashlytics reports an unhandled exception (logs
// the crash report) as the crash service would receive it.
using System;
using Android.Content;

namespace Bindings.FabricSdk
{
	public abstract class Kit : Java.Lang.Object
	{
		internal abstract void Start();
	}

	public class Fabric : Java.Lang.Object
	{
		static Fabric instance;

		Fabric() { }

		public static Fabric With(Context context, params Kit[] kits)
		{
			if (instance != null)
				return instance;
			instance = new Fabric();
			foreach (var kit in kits)
				kit.Start();
			return instance;
		}
	}
}

namespace Bindings.CrashlyticsKit
{
	public class Crashlytics : Bindings.FabricSdk.Kit
	{
		internal override void Start()
			=> AppDomain.CurrentDomain.UnhandledException += (s, e) => Console.WriteLine("[Crashlytics] crash report: " + e.ExceptionObject);
	}
}
