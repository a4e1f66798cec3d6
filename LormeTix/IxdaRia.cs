/*
 * Static entry point of the library. Initialize fetches the platform's IIxdaRiaInternal through
 * the Xamarin.Forms DependencyService, keeps it in a static field and forwards the keys to it.
 * Alias, Identifier and the key getters then read and write straight through that instance. The
 * manager properties do not depend on initialization: each access asks DependencyService again,
 * and PushNotificationManager comes from its own singleton.
 */
using System;
using Xamarin.Forms;


namespace LormeTix
{
    public static class IxdaRia
    {
        /// <summary>
        /// Stays null until Initialize runs, so Alias, the key getters and Uninitialize throw
        /// NullReferenceException if called first.
        /// </summary>
        private static IIxdaRiaInternal ixdaRiaInternal;

        /// <summary>
        /// False before Initialize has run.
        /// </summary>
        public static bool IsInitialized { get { return ixdaRiaInternal != null && ixdaRiaInternal.IsInitialized; } }

        public static string Alias
        {
            get
            {
                return ixdaRiaInternal.Alias;
            }

            set
            {
                ixdaRiaInternal.Alias = value;
            }
        }

        public static string Identifier
        {
            get
            {
                return ixdaRiaInternal.Identifier;
            }

            set
            {
                ixdaRiaInternal.Identifier = value;
            }
        }

        public static string ApplicationKey { get { return ixdaRiaInternal.ApplicationKey; } }

        public static string LimitedApiKey { get { return ixdaRiaInternal.LimitedApiKey; } }

        public static string DeviceKey { get { return ixdaRiaInternal.DeviceKey; } }

        /// <summary>
        /// Resolved on every access rather than cached; with the default global fetch target,
        /// DependencyService returns the same registered instance each time, or null when no
        /// platform implementation is registered.
        /// </summary>
        public static IChannelManager ChannelManager { get { return DependencyService.Get<IChannelManager>(); } }

        public static ITagManager TagManager { get { return DependencyService.Get<ITagManager>(); } }

        public static ISyncManager SyncManager { get { return DependencyService.Get<ISyncManager>(); } }

        public static ILocationManager LocationManager { get { return DependencyService.Get<ILocationManager>(); } }

        public static PushNotificationManager PushNotificationManager { get { return PushNotificationManager.Instance; } }

        public static void Initialize(string applicationKey, string limitedApiKey, Action onSuccessAction = null, Action onFailureAction = null)
        {
            // If no implementation is registered, Get returns null, the field becomes null and the
            // next line throws NullReferenceException, leaving IsInitialized false. Calling
            // Initialize again reassigns the field before forwarding.
            ixdaRiaInternal = DependencyService.Get<IIxdaRiaInternal>();
            ixdaRiaInternal.Initialize(applicationKey, limitedApiKey, onSuccessAction, onFailureAction);
        }

        /// <summary>
        /// Same flow as the overload above, with baseUrl passed through to the implementation.
        /// </summary>
        public static void Initialize(string applicationKey, string limitedApiKey, string baseUrl, Action onSuccessAction = null, Action onFailureAction = null)
        {
            ixdaRiaInternal = DependencyService.Get<IIxdaRiaInternal>();
            ixdaRiaInternal.Initialize(applicationKey, limitedApiKey, baseUrl, onSuccessAction, onFailureAction);
        }

        public static void Uninitialize()
        {
            // The field is not cleared here, so afterwards IsInitialized reflects only the
            // implementation's own flag.
            ixdaRiaInternal.Uninitialize();
        }

        /// <summary>
        /// Platform implementation behind the facade; the static members above only forward to it
        /// and add no logic of their own.
        /// </summary>
        public interface IIxdaRiaInternal
        {
            bool IsInitialized { get; }

            string Alias { get; set; }

            string Identifier { get; set; }

            string ApplicationKey { get; }

            string LimitedApiKey { get; }

            string DeviceKey { get; }

            void Initialize(string applicationKey, string limitedApiKey, Action onSuccessAction = null, Action onFailureAction = null);

            void Initialize(string applicationKey, string limitedApiKey, string baseUrl, Action onSuccessAction = null, Action onFailureAction = null);

            void Uninitialize();
        }
    }
}
