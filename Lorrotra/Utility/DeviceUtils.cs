/*
 * A static facade that forwards app detection, app launch and store launch to the platform
 * IDeviceUtils implementation.
 */
using Xamarin.Forms;

namespace Lorrotra.Utility
{
    public static class DeviceUtils
    {
        static IDeviceUtils deviceUtils;

        // Constructor
        static DeviceUtils()
        {
            // Resolved once, on first use of the class, and kept in the field, so every later call
            // goes through this same instance.
            deviceUtils = DependencyService.Get<IDeviceUtils>();
        }

        public static bool HasAppOnDevice(string appIdentifier)
        {
            return deviceUtils.HasAppOnDevice(appIdentifier);
        }

        public static bool LaunchApp(string appIdentifier)
        {
            return deviceUtils.LaunchApp(appIdentifier);
        }

        public static void LaunchAppStore(string appIdentifier)
        {
            deviceUtils.LaunchAppStore(appIdentifier);
        }
    }
}
