using Android.App;
using Android.Content;
using Lorrotra.Utility;

[assembly: Xamarin.Forms.Dependency(typeof(Lorrotra.Droid.DeviceUtilsAndroid))]

namespace Lorrotra.Droid
{
    /// <summary>
    /// Another app by its package name: whether the device has it (a launch intent), launching it,
    /// and its Play Store page.
    /// </summary>
    class DeviceUtilsAndroid : IDeviceUtils
    {
        public bool HasAppOnDevice(string appIdentifier)
        {
            return Application.Context.PackageManager.GetLaunchIntentForPackage(appIdentifier) != null;
        }

        public bool LaunchApp(string appIdentifier)
        {
            var intent = Application.Context.PackageManager.GetLaunchIntentForPackage(appIdentifier);
            if (intent == null)
                return false;
            // Started from the application context, so the app gets a task of its own.
            intent.SetFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
            return true;
        }

        public void LaunchAppStore(string appIdentifier)
        {
            Xamarin.Forms.Device.OpenUri(new System.Uri("market://details?id=" + appIdentifier));
        }
    }
}
