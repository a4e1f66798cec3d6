/*
 * Forms dependency service that exposes the Pririnor radio library through IRadioManagerAndroid.
 * Init, called from MainActivity.OnCreate, must run before any instance is built, because the
 * constructor registers a listener on the static library manager. Each instance raises its own
 * connected, loading, started, stopped and error events from that listener. Play attaches a
 * notification description before starting the stream at the given URL.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Lorrotra.Managers;
using Android.Content;
using CO.Pririnor.Library.Radio;

[assembly: Xamarin.Forms.Dependency(typeof(Lorrotra.Droid.RadioManagerAndroid))]

namespace Lorrotra.Droid
{
    class RadioManagerAndroid : IRadioManagerAndroid
    {
        /// <summary>
        /// Shared by all instances and set only by Init.
        /// </summary>
        private static CO.Pririnor.Library.Radio.RadioManager mRadioManager;

        private static Context mContext;

        public event EventHandler RadioConnected;
        public event EventHandler RadioLoading;
        public event EventHandler RadioStarted;
        public event EventHandler RadioStopped;
        public event EventHandler RadioError;

        public static void Init(Context context)
        {
            // The application context is kept for building notification views, so the stored value
            // does not refer to the activity.
            mContext = context.ApplicationContext;
            mRadioManager = CO.Pririnor.Library.Radio.RadioManager.With(context);
        }

        /// <summary>
        /// Each constructed instance adds one more listener to the shared manager.
        /// </summary>
        public RadioManagerAndroid()
        {
            mRadioManager.RegisterListener(new RadioListener(this));
        }

        public void Connect()
        {
            mRadioManager.Connect();
        }

        public bool IsPlaying()
        {
            return mRadioManager.IsPlaying;
        }

        public void OnError()
        {
        }

        /// <summary>
        /// The notification description is set again on every play, before the stream starts.
        /// </summary>
        public void Play(string url)
        {
            mRadioManager.SetRadioNotification(new RadioNotification(mContext));
            mRadioManager.StartRadio(url);
        }

        public void Stop()
        {
            mRadioManager.StopRadio();
        }

        /// <summary>
        /// Describes the library's player notification: the RemoteViews layout, the view ids inside
        /// it for title, icon, play/pause and close, the drawables to show, and the "Radio" channel
        /// created in MainActivity.
        /// </summary>
        private class RadioNotification : Java.Lang.Object, IRadioNotification
        {
            private Context mContext;

            public RadioNotification(Context context)
            {
                mContext = context;
            }

            public int CancelViewResId
            {
                get { return Resource.Id.notification_close; }
            }

            public int ImageResId
            {
                get { return Resource.Drawable.radiofono_dod_white_512; }
            }

            public int ImageViewResId
            {
                get { return Resource.Id.notification_icon; }
            }

            public string NotificationChannel
            {
                get { return "Radio"; }
            }
            /// <summary>
            /// A new RemoteViews is built on each read.
            /// </summary>
            public RemoteViews NotificationLayout
            {
                get
                {
                    return new RemoteViews(mContext.PackageName, Resource.Layout.RadioNotification);
                }
            }

            public int PauseResId
            {
                get { return Resource.Drawable.ic_radio_pause; }
            }

            public int PlayPauseViewResId
            {
                get { return Resource.Id.notification_play_pause; }
            }

            public int PlayResId
            {
                get { return Resource.Drawable.ic_radio_play; }
            }

            public string Title
            {
                get { return "Radiofono 24/7"; }
            }
            public int TitleViewResId
            {
                get { return Resource.Id.notification_title; }
            }
        }

        /// <summary>
        /// Turns library callbacks into the owner's events with the owner as sender; when nothing
        /// is subscribed the event is null and the callback does nothing.
        /// </summary>
        private class RadioListener : Java.Lang.Object, IRadioListener
        {
            private RadioManagerAndroid mParent;

            public RadioListener(RadioManagerAndroid parent)
            {
                mParent = parent;
            }

            public void OnError()
            {
                if (mParent.RadioError != null)
                {
                    mParent.RadioError(mParent, EventArgs.Empty);
                }
            }

            /// <summary>
            /// Stream metadata is received but not passed on.
            /// </summary>
            public void OnMetaDataReceived(string p0, string p1)
            {
            }

            public void OnRadioConnected()
            {
                if (mParent.RadioConnected != null)
                {
                    mParent.RadioConnected(mParent, EventArgs.Empty);
                }
            }

            public void OnRadioLoading()
            {
                if (mParent.RadioLoading != null)
                {
                    mParent.RadioLoading(mParent, EventArgs.Empty);
                }
            }

            public void OnRadioStarted()
            {
                if (mParent.RadioStarted != null)
                {
                    mParent.RadioStarted(mParent, EventArgs.Empty);
                }
            }

            public void OnRadioStopped()
            {
                if (mParent.RadioStopped != null)
                {
                    mParent.RadioStopped(mParent, EventArgs.Empty);
                }
            }
        }
    }
}
