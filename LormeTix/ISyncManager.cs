/*
 * Contract of parameterless sync calls, one per data kind plus SyncAll; none returns a result.
 */
namespace LormeTix
{
    public interface ISyncManager
    {
        void FetchApplicationChannels();

        void SyncSubscribedChannels();

        void SyncTags();

        void SyncDeviceInfo();

        void SyncPushNotificationReports();

        void SyncAll();
    }
}
