/*
 * Handles the play/pause and close actions listed in its intent filter. Play/pause stops the
 * shared radio if it is playing and starts it otherwise. Close stops the radio and then
 * disconnects the Pririnor library's manager.
 */
using System;

using Android.App;
using Android.Content;
using Android.Support.V4.App;

namespace Lorrotra.Droid
{
    /// <summary>
    /// Not exported, so only intents from inside the app, matching the two action constants, reach
    /// it.
    /// </summary>
    [BroadcastReceiver(Name = "gr.lorrotra.radio.RadioNotificationEventsReceiver", Exported = false)]
    [IntentFilter(new[] { ActionPlayPause, ActionClose })]
    public class RadioNotificationEventsReceiver : BroadcastReceiver
    {
        public const string ActionPlayPause = "gr.lorrotra.radio.intent.action.ACTION_PLAY_PAUSE";
        public const string ActionClose = "gr.lorrotra.radio.intent.action.ACTION_CLOSE";

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent == null)
            {
                return;
            }
            // A null action becomes an empty string, which matches neither constant, so the intent
            // is ignored.
            string actionType = intent.Action != null ? intent.Action : "";

            if (ActionPlayPause.Equals(actionType))
            {
                OnRadioNotificationAction(context, ActionPlayPause);
            }
            else if (ActionClose.Equals(actionType))
            {
                OnRadioNotificationAction(context, ActionClose);
            }
        }

        private void OnRadioNotificationAction(Context context, string actionType)
        {
            if (actionType == ActionPlayPause)
            {
                if (IsRadioPlayerPlaying())
                {
                    // Passing true stops playback but keeps the library connected.
                    StopRadioPlayer(context, true);
                }
                else
                {
                    StartRadioPlayer(context);
                }
            }
            else if (actionType == ActionClose)
            {
                StopRadioPlayer(context, false);
            }
        }

        private bool IsRadioPlayerPlaying()
        {
            return RadioManager.Shared.IsPlaying;
        }

        private void StartRadioPlayer(Context context)
        {
            // PlayRadioAsync is not awaited, so OnReceive returns while playback is still
            // starting.
            RadioManager.Shared.PlayRadioAsync();
        }

        private void StopRadioPlayer(Context context, bool showNotification)
        {
            RadioManager.Shared.StopRadioAsync();
            // Letting the player service go takes the library's notification away.
            if (!showNotification)
            {
                // Disconnect is called on the manager that RadioManager.With returns for this
                // context.
                CO.Pririnor.Library.Radio.RadioManager.With(context).Disconnect();
            }
        }
    }
}
