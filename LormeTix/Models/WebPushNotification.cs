/*
 * Push notification variant storing a Url next to the common fields; all other values go straight
 * to the PushNotification constructor.
 */
using System;

namespace LormeTix.Models
{
    public class WebPushNotification : PushNotification
    {
        public string Url { get; }

        public WebPushNotification(long id, string sendingKey, string title, string message, string customData, DateTime createdDate, bool hasVibration, bool isOpened, string url)
            : base(id, sendingKey, title, message, customData, createdDate, hasVibration, isOpened)
        {
            Url = url;
        }
    }
}
