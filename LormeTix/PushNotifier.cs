/*
 * Lazily created singleton that publishes push events over Xamarin.Forms MessagingCenter, always
 * with itself as the sender.
 */
using System;
using LormeTix.Models;
using Xamarin.Forms;

namespace LormeTix
{
    public class PushNotifier
    {
        private static PushNotifier shared;

        public static PushNotifier Shared
        {
            get
            {
                if (shared == null)
                {
                    shared = new PushNotifier();
                }

                return shared;
            }
        }

        private PushNotifier()
        {
        }

        public void SendMessage(string message, PushNotification push)
        {
            // MessagingCenter matches on sender type, message and argument type, so a subscriber
            // must use Subscribe<PushNotifier, PushNotification>. Subscribing with
            // RichPushNotification as the argument type misses these messages even when a
            // RichPushNotification is sent.
            MessagingCenter.Send(this, message, push);
        }

        public void SendMessage(string message, Tuple<string, string> tuple)
        {
            MessagingCenter.Send(this, message, tuple);
        }

        public void SendMessage(string message, Tuple<string, string, string> tuple)
        {
            MessagingCenter.Send(this, message, tuple);
        }
    }
}
