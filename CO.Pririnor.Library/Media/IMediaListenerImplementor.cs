/*
 * Lets .NET event handlers act as a Java listener. The constructor creates a matching Java object
 * for this instance and keeps the given sender. When Java calls one of the three listener methods,
 * the matching delegate field, if set, is raised with that sender. __IsEmpty reports whether all
 * three fields are null.
 */
using Android.Runtime;

namespace CO.Pririnor.Library.Media
{
    [global::Android.Runtime.Register ("mono/co/pririnor/library/media/MediaListenerImplementor")]
    internal sealed class IMediaListenerImplementor : global::Java.Lang.Object, IMediaListener
    {
        object sender;
        
        public IMediaListenerImplementor (object sender) : base (
            global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/co/pririnor/library/media/MediaListenerImplementor", "()V"),
            JniHandleOwnership.TransferLocalRef)
        {
            // The base call's StartCreateInstance yields only the new handle. This line then runs
            // the no-argument Java constructor on that handle.
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        public global::System.EventHandler OnMediaLoadingHandler;
        public global::System.EventHandler<MediaStartedEventArgs> OnMediaStartedHandler;
        public global::System.EventHandler OnMediaStoppedHandler;

        public void OnMediaLoading ()
        {
            // The field is copied to a local before the null check, so the handler that was
            // checked is the one invoked, even if the field is reassigned in between.
            var __h = OnMediaLoadingHandler;
            if (__h != null)
                __h (sender, new global::System.EventArgs ());
        }

        public void OnMediaStarted (int p0, int p1)
        {
            var __h = OnMediaStartedHandler;
            if (__h != null)
                __h (sender, new MediaStartedEventArgs ( p0, p1));
        }

        public void OnMediaStopped ()
        {
            var __h = OnMediaStoppedHandler;
            if (__h != null)
                __h (sender, new global::System.EventArgs ());
        }

        internal static bool __IsEmpty (IMediaListenerImplementor value)
        {
            return value.OnMediaLoadingHandler == null && value.OnMediaStartedHandler == null && value.OnMediaStoppedHandler == null;
        }
    }
}
