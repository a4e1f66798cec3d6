/*
 * Push notification variant with a Url; it has the same shape as WebPushNotification and differs
 * only by type, so consumers tell the two apart with type checks.
 */
using System;

namespace LormeTix.Models
{
    public class RichPushNotification : PushNotification
    {
        public string Url { get; }

        public RichPushNotification(long id, string sendingKey, string title, string message, string customData, DateTime createdDate, bool hasVibration, bool isOpened, string url)
            : base(id, sendingKey, title, message, customData, createdDate, hasVibration, isOpened)
        {
            Url = url;
        }
    }
}
