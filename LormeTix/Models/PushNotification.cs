/*
 * Immutable model of a received push notification. The constructor sets the common read-only
 * fields, and the three subclasses add a Url or a Link. Platform extras live in separate Android
 * and IOS objects attached later through internal setters, and each getter refuses to run on the
 * other platform.
 */
using System;
using Xamarin.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("LormeTix.Android")]

namespace LormeTix.Models
{
    public class PushNotification
    {
        /// <summary>
        /// Backing fields for the platform extras; null until an internal setter assigns them.
        /// </summary>
        private IAndroid android;
        private IIOS ios;

        public long Id { get; }

        public string SendingKey { get; }

        public string Title { get; }

        public string Message { get; }

        public string CustomData { get; }

        public DateTime CreatedDate { get; }

        public bool HasVibration { get; }

        public bool IsOpened { get; }

        public IAndroid Android
        {
            get
            {
                // Compares the runtime platform name exactly, so on Android this may still return
                // null if no extras were attached; on every other platform it throws instead of
                // returning null.
                if (Device.RuntimePlatform.Equals("Android"))
                {
                    return android;
                }
                else
                {
                    throw new Exception("Use this only on Android devices.");
                }
            }

            // Internal so only this library and its platform implementation (LormeTix.Android) can
            // attach the platform extras after construction.
            internal set
            {
                android = value;
            }
        }

        public IIOS IOS
        {
            get
            {
                // Same guard as Android, keyed to "iOS".
                if (Device.RuntimePlatform.Equals("iOS"))
                {
                    return ios;
                }
                else
                {
                    throw new Exception("Use this only on iOS devices.");
                }
            }

            internal set
            {
                ios = value;
            }
        }

        public PushNotification(long id, string sendingKey, string title, string message, string customData, DateTime createdDate, bool hasVibration, bool isOpened)
        {
            Id = id;
            SendingKey = sendingKey;
            Title = title;
            Message = message;
            CustomData = customData;
            CreatedDate = createdDate;
            HasVibration = hasVibration;
            IsOpened = isOpened;
        }

        /// <summary>
        /// Android-only extras: aliases for the icon and the sound, plus an LED colour string.
        /// </summary>
        public interface IAndroid
        {
            string IconAlias { get; }

            string SoundAlias { get; }

            string LedColor { get; }
        }

        public interface IIOS
        {
            int BadgeNumber { get; }
        }
    }
}
