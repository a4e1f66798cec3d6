/*
 * Contract to detect, launch or open the store page for an app.
 */
namespace Lorrotra.Utility
{
    public interface IDeviceUtils
    {
        bool HasAppOnDevice(string appIdentifier);
        bool LaunchApp(string appIdentifier);
        void LaunchAppStore(string appIdentifier);
    }
}
