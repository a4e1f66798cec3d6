/*
 * Receives push intents from the LormeTix push library. On receipt, a push goes to PushNotifier as
 * an in-app message when an activity is in front, and is otherwise shown as a system notification
 * on the "Alerts" channel. When a plain or rich notification is opened, its payload is stored in
 * PushManager.Shared.PendingPush. The app is then brought forward through MainActivity if an
 * instance is alive, or started from SplashActivity if not.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Widget;
using LormeTix.Android;
using LormeTix.Models;
using Android.Graphics;
using Java.Util;
using Android.Content.PM;
using Util = Java.Util;
using Android.Support.V4.App;
using LormeTix;
using Plugin.CurrentActivity;

namespace Lorrotra.Droid
{
    /// <summary>
    /// Not exported, so only broadcasts from inside the app reach it; the filter lists the
    /// library's receive, open and close actions.
    /// </summary>
    [BroadcastReceiver(Name = "gr.lorrotra.CustomPushBroadcastReceiver", Exported = false)]
    [IntentFilter(new[] { "com.ixdaria.push.intent.RECEIVE", "com.ixdaria.push.intent.OPEN", "com.ixdaria.push.intent.CLOSE" })]
    public class CustomPushBroadcastReceiver : PushBroadcastReceiver
    {
        protected override bool OnPushNotificationReceived(Context context, PushNotification pushNotification)
        {
            // CrossCurrentActivity follows the activity in front, as set up in
            // MainActivity.OnCreate; a null activity means no screen of the app is showing.
            if (CrossCurrentActivity.Current.Activity != null)
            {
                System.Console.WriteLine("XamarinRENNEDOR: OnPushNotificationReceived() - Notifier");
                NotifyPushNotifier(pushNotification);
            }
            else
            {
                System.Console.WriteLine("XamarinRENNEDOR: OnPushNotificationReceived() - Display");
                DisplayPushNotification(context, pushNotification);
            }
            return true;
        }

        protected override bool OnNotificationOpened(Context context, PushNotification pushNotification)
        {
            // Handle the notification payload if there is any
            PushManager.Shared.PendingPush = pushNotification;

            // Push notification opened - App is running - Launch app or return to it
            if (MainActivity.GetInstance() != null)
            {
                System.Console.WriteLine("XamarinRENNEDOR: OnNotificationOpened() - ReorderToFront");

                // NewTask is needed because the receiver's context is not an activity.
                // MainActivity's SingleTask launch mode brings the existing instance forward
                // instead of creating a second one.
                Intent intent = new Intent(context, typeof(MainActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            else
            {
                System.Console.WriteLine("XamarinRENNEDOR: OnNotificationOpened() - Start New");
                // With no live MainActivity, the app starts from its splash screen and picks up
                // the stored PendingPush from there.
                Intent intent = new Intent(context, typeof(SplashActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            return true;
        }

        // Same flow as OnNotificationOpened for rich pushes; the stored payload keeps its
        // RichPushNotification type.
        protected override bool OnRichNotificationOpened(Context context, RichPushNotification pushNotification)
        {
            // Handle the notification payload if there is any
            PushManager.Shared.PendingPush = pushNotification;

            // Push notification opened - App is running - Launch app or return to it
            if (MainActivity.GetInstance() != null)
            {
                System.Console.WriteLine("XamarinRENNEDOR: OnRichNotificationOpened() - ReorderToFront");

                Intent intent = new Intent(context, typeof(MainActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            else
            {
                System.Console.WriteLine("XamarinRENNEDOR: OnRichNotificationOpened() - Start New");
                Intent intent = new Intent(context, typeof(SplashActivity));
                intent.SetFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            return true;
        }

        private void NotifyPushNotifier(PushNotification pushNotification)
        {
            // Subtypes are checked before the plain case, and each message name carries its own
            // payload. A rich push sends a Title, Message and Url tuple, a deep-link push sends a
            // Title and Message tuple, a plain push sends the notification object itself, and null
            // sends nothing.
            if (pushNotification is RichPushNotification)
            {
                RichPushNotification richPushNotification = (RichPushNotification)pushNotification;
                PushNotifier.Shared.SendMessage("RichPushNotificationReceived",
                     Tuple.Create(richPushNotification.Title, richPushNotification.Message, richPushNotification.Url));
            }
            else if (pushNotification is DeepPushNotification)
            {
                DeepPushNotification deepPushNotification = (DeepPushNotification)pushNotification;
                PushNotifier.Shared.SendMessage("DeepLinkPushNotificationReceived",
                     Tuple.Create(deepPushNotification.Title, deepPushNotification.Message));
            }
            else if (pushNotification != null)
            {
                PushNotifier.Shared.SendMessage("PushNotificationReceived", pushNotification);
            }
        }

        // Builds an auto-cancelling notification with the app icon as large icon, big-text style
        // for long messages, and open and delete intents keyed by the push id. Returns the id it
        // was posted under.
        private int DisplayPushNotification(Context context, PushNotification pushNotification)
        {
            // Build a default notification
            Notification notification = GetDefaultNotificationBuilder(context)
                    .SetAutoCancel(true)
                    .SetLargeIcon(BitmapFactory.DecodeResource(context.Resources, GetApplicationIconResourceId(context)))
                    .SetContentIntent(GetNotificationOpenIntent(pushNotification.Id))
                    .SetDeleteIntent(GetNotificationCloseIntent(pushNotification.Id))
                    .SetContentTitle(pushNotification.Title)
                    .SetStyle(new NotificationCompat.BigTextStyle().BigText(pushNotification.Message))
                    .SetContentText(pushNotification.Message)
                    .Build();

            // A clock-based id means pushes arriving at different milliseconds each get their own
            // notification instead of replacing the previous one.
            int notificationId = GenerateNotificationId();
            // Display notification
            NotificationManagerCompat manager = NotificationManagerCompat.From(context);
            manager.Notify(notificationId, notification);

            return notificationId;
        }

        // The "Alerts" channel is the one MainActivity creates on Android 8 and later. The small
        // icon falls back to ic_stat_push when the app icon id cannot be read and is 0.
        private NotificationCompat.Builder GetDefaultNotificationBuilder(Context context)
        {
            int resId = GetApplicationIconResourceId(context);
            if (resId == 0)
                resId = Resource.Drawable.ic_stat_push;
            return new NotificationCompat.Builder(context, "Alerts")
                   .SetSmallIcon(resId);
        }

        // Returns the icon resource declared for the application, or 0 when the package cannot be
        // found.
        private int GetApplicationIconResourceId(Context context)
        {
            PackageManager packageManager = context.PackageManager;
            try
            {
                ApplicationInfo appInfo = packageManager.GetApplicationInfo(context.PackageName, PackageInfoFlags.MetaData);
                return appInfo.Icon;
            }
            catch (PackageManager.NameNotFoundException)
            {
                return 0;
            }
        }

        // Concatenates hour, minute, second and millisecond as zero-padded digits. At 14:05:09.042
        // the string is "140509042" and the id is 140509042; the largest possible value,
        // 235959999, fits in an int.
        private int GenerateNotificationId()
        {
            Java.Util.Calendar now = Java.Util.Calendar.Instance;
            var builder = new Java.Lang.StringBuilder()
                    .Append(Java.Lang.String.Format("%02d", now.Get(Util.CalendarField.HourOfDay)))
                    .Append(Java.Lang.String.Format("%02d", now.Get(Util.CalendarField.Minute)))
                    .Append(Java.Lang.String.Format("%02d", now.Get(Util.CalendarField.Second)))
                    .Append(Java.Lang.String.Format("%03d", now.Get(Util.CalendarField.Millisecond) % 1000));
            try
            {
                return Java.Lang.Integer.ValueOf(builder.ToString()).IntValue();
            }
            catch (Java.Lang.NumberFormatException)
            {
                System.Console.WriteLine("Could not generate Notification ID.");
                // On a parse failure -1 is returned and still used as the notification id.
                return -1;
            }
        }
    }
}
