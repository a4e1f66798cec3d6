/*
 * Push notification variant carrying a link; the constructor hands all shared fields to
 * PushNotification unchanged and stores only Link itself, which stays read-only afterwards.
 */
using System;

namespace LormeTix.Models
{
    public class DeepPushNotification : PushNotification
    {
        public string Link { get; }

        public DeepPushNotification(long id, string sendingKey, string title, string message, string customData, DateTime createdDate, bool hasVibration, bool isOpened, string link)
            : base(id, sendingKey, title, message, customData, createdDate, hasVibration, isOpened)
        {
            Link = link;
        }
    }
}
