/*
 * Lazily created singleton that hands out the push notification services of the running platform.
 * Android and IOS resolve their platform interfaces through DependencyService only when
 * Device.RuntimePlatform matches, and throw otherwise. Common resolves on any platform. Nothing is
 * cached except the manager itself.
 */
using LormeTix.Models;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace LormeTix
{
    public class PushNotificationManager
    {
        private static PushNotificationManager instatnce;

        private PushNotificationManager()
        { }

        public static PushNotificationManager Instance
        {
            get
            {
                // Created on first access and reused afterwards; the private constructor leaves
                // Instance as the only way to get one.
                if (instatnce == null)
                {
                    instatnce = new PushNotificationManager();
                }

                return instatnce;
            }
        }

        public IAndroid Android
        {
            get
            {
                if (Device.RuntimePlatform.Equals("Android"))
                {
                    // Resolves PushNotificationManager.IAndroid, not the model's
                    // PushNotification.IAndroid, because the nested name binds to this class
                    // first.
                    return DependencyService.Get<IAndroid>();
                }
                else
                {
                    throw new Exception("Use this only on Android devices.");
                }
            }
        }

        public IIOS IOS
        {
            get
            {
                if (Device.RuntimePlatform.Equals("iOS"))
                {
                    return DependencyService.Get<IIOS>();
                }
                else
                {
                    throw new Exception("Use this only on iOS devices.");
                }
            }
        }

        public ICommon Common
        {
            get
            {
                return DependencyService.Get<ICommon>();
            }
        }

        public interface IAndroid
        {
            bool IsPushNotificationsEnabled { get; }

            void EnablePushNotificationsWithProjectId(string projectId, Action onSuccessAction = null, Action<Exception> onFailureAction = null);

            void DisablePushNotifications(Action onSuccessAction = null, Action<Exception> onFailureAction = null);

            void MarkAsOpened(long pushNotificationId);
        }

        public interface ICommon
        {
            PushNotification GetPushNotification(long id);

            /// <summary>
            /// Unlike GetPushNotification, which returns directly, this delivers its list through
            /// onSuccessAction or an error through onFailureAction.
            /// </summary>
            void GetPushNotificationsByRange(int offset, int limit, Action<IList<PushNotification>> onSuccessAction, Action<Exception> onFailureAction);

            void RemovePushNotification(long pushNotificationId);

            void RemoveAllPushNotifications();
        }

        public interface IIOS
        {
            PushNotification LastPush { get; }
        }
    }
}
