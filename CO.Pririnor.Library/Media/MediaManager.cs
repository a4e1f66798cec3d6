/*
 * Exposes a Java media-playback class to .NET. Instances come from the static With factory, which
 * takes an Android Context, and the static Service property returns a MediaPlayerService from a
 * static Java getter. Each instance member forwards to the Java method with the same JNI signature
 * through _members. Each virtual member also has a static n_ method and a delegate built on first
 * request, so Java calls on a managed subclass reach the .NET override. String arguments become
 * Java strings before a call, and their local references are deleted afterwards even when the call
 * throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

using Android.Content;
using Android.Graphics;

namespace CO.Pririnor.Library.Media
{
    // Metadata.xml XPath class reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']"
    [Register("co/pririnor/library/media/MediaManager", DoNotGenerateAcw=true)]
    public class MediaManager : global::Java.Lang.Object
    {
        /// <summary>
        /// The JNI handle of the MediaManager class, taken from _members rather than stored
        /// separately.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used to wrap an existing Java object. transfer tells the base whether the wrapper takes
        /// over the given reference or leaves it with the caller.
        /// </summary>
        protected MediaManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// cb_isPlaying holds the delegate Java uses for isPlaying. GetIsPlayingHandler is found by
        /// the name given in the Register attribute on IsPlaying, and it builds the delegate on the
        /// first request and reuses it after that.
        /// </summary>
        static Delegate cb_isPlaying;
#pragma warning disable 0169
        static Delegate GetIsPlayingHandler ()
        {
            if (cb_isPlaying == null)
                cb_isPlaying = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlaying);
            return cb_isPlaying;
        }

        /// <summary>
        /// Finds the managed object for the Java receiver without taking its reference and returns
        /// that object's IsPlaying. A .NET subclass override therefore answers Java's isPlaying
        /// calls.
        /// </summary>
        static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsPlaying;
        }
#pragma warning restore 0169

        public virtual unsafe bool IsPlaying {
            // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='isPlaying' and count(parameter)=0]"
            [Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
            get {
                // The lookup key joins the Java name and the JNI signature with a dot. ()Z means
                // no arguments and a boolean result, and null stands for the empty argument list.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPlaying.()Z", this, null);
            }
        }

        /// <summary>
        /// Holds the JNI class name and managed type that class_ref, the Threshold properties and
        /// every Invoke call in this class resolve against.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new XAPeerMembers ("co/pririnor/library/media/MediaManager", typeof (MediaManager));

        [Register ("with", "(Landroid/content/Context;)Lco/pririnor/library/media/MediaManager;", "")]
        public static unsafe global::CO.Pririnor.Library.Media.MediaManager With (global::Android.Content.Context context)
        {
            // The context is passed as its JNI handle, or as a null reference when context is
            // null. The returned local reference goes to GetObject with TransferLocalRef, so the
            // wrapper takes ownership of it.
            const string __id = "with.(Landroid/content/Context;)Lco/pririnor/library/media/MediaManager;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        public static unsafe global::CO.Pririnor.Library.Media.MediaPlayerService Service {
            // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='getService' and count(parameter)=0]"
            [Register ("getService", "()Lco/pririnor/library/media/MediaPlayerService;", "GetGetServiceHandler")]
            get {
                // Calls the static Java getService with no arguments. As in With, ownership of the
                // returned local reference passes to the managed wrapper.
                const string __id = "getService.()Lco/pririnor/library/media/MediaPlayerService;";
                try {
                    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                    return global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaPlayerService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate cb_connect;
#pragma warning disable 0169
        static Delegate GetConnectHandler ()
        {
            if (cb_connect == null)
                cb_connect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Connect);
            return cb_connect;
        }

        /// <summary>
        /// Routes a Java call to connect on this object to the managed Connect, so an override in a
        /// .NET subclass runs instead of the bound method.
        /// </summary>
        static void n_Connect (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Connect ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='connect' and count(parameter)=0]"
        [Register ("connect", "()V", "GetConnectHandler")]
        public virtual unsafe void Connect ()
        {
            // A no-argument void call. Java resolves the method by the key "connect.()V" on this
            // instance's Java object.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("connect.()V", this, null);
        }

        static Delegate cb_disconnect;
#pragma warning disable 0169
        static Delegate GetDisconnectHandler ()
        {
            if (cb_disconnect == null)
                cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
            return cb_disconnect;
        }

        /// <summary>
        /// Java calls to disconnect reach the managed Disconnect here. The receiver is looked up
        /// without taking ownership of its reference.
        /// </summary>
        static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Disconnect ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='disconnect' and count(parameter)=0]"
        [Register ("disconnect", "()V", "GetDisconnectHandler")]
        public virtual unsafe void Disconnect ()
        {
            // Forwards to the Java disconnect()V method with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("disconnect.()V", this, null);
        }

        static Delegate cb_pause;
#pragma warning disable 0169
        static Delegate GetPauseHandler ()
        {
            if (cb_pause == null)
                cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
            return cb_pause;
        }

        /// <summary>
        /// Java calls to pause reach the managed Pause through this method, which the delegate from
        /// GetPauseHandler wraps.
        /// </summary>
        static void n_Pause (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Pause ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='pause' and count(parameter)=0]"
        [Register ("pause", "()V", "GetPauseHandler")]
        public virtual unsafe void Pause ()
        {
            // Forwards to the Java pause()V method with no arguments and no result.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("pause.()V", this, null);
        }

        static Delegate cb_play_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetPlay_Ljava_lang_String_Handler ()
        {
            if (cb_play_Ljava_lang_String_ == null)
                cb_play_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Play_Ljava_lang_String_);
            return cb_play_Ljava_lang_String_;
        }

        /// <summary>
        /// Both the receiver and the string are read without taking ownership, because those
        /// references belong to the calling JNI frame.
        /// </summary>
        static void n_Play_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mStreamURL)
        {
            global::CO.Pririnor.Library.Media.MediaManager __this = global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string mStreamURL = JNIEnv.GetString (native_mStreamURL, JniHandleOwnership.DoNotTransfer);
            __this.Play (mStreamURL);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='play' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("play", "(Ljava/lang/String;)V", "GetPlay_Ljava_lang_String_Handler")]
        public virtual unsafe void Play (string mStreamURL)
        {
            // NewString makes a local Java string reference. The finally below deletes it whether
            // or not the call throws, so repeated Play calls do not build up local references.
            IntPtr native_mStreamURL = JNIEnv.NewString (mStreamURL);
            const string __id = "play.(Ljava/lang/String;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_mStreamURL);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_mStreamURL);
            }
        }

        static Delegate cb_registerListener_Lco_pririnor_library_media_MediaListener_;
#pragma warning disable 0169
        static Delegate GetRegisterListener_Lco_pririnor_library_media_MediaListener_Handler ()
        {
            if (cb_registerListener_Lco_pririnor_library_media_MediaListener_ == null)
                cb_registerListener_Lco_pririnor_library_media_MediaListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterListener_Lco_pririnor_library_media_MediaListener_);
            return cb_registerListener_Lco_pririnor_library_media_MediaListener_;
        }

        static void n_RegisterListener_Lco_pririnor_library_media_MediaListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaListener)
        {
            global::CO.Pririnor.Library.Media.MediaManager __this = global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener is wrapped with DoNotTransfer because the reference still belongs to
            // the Java caller.
            global::CO.Pririnor.Library.Media.IMediaListener mediaListener = global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.IMediaListener> (native_mediaListener, JniHandleOwnership.DoNotTransfer);
            __this.RegisterListener (mediaListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='co.pririnor.library.media.MediaListener']]"
        [Register ("registerListener", "(Lco/pririnor/library/media/MediaListener;)V", "GetRegisterListener_Lco_pririnor_library_media_MediaListener_Handler")]
        public virtual unsafe void RegisterListener (global::CO.Pririnor.Library.Media.IMediaListener mediaListener)
        {
            const string __id = "registerListener.(Lco/pririnor/library/media/MediaListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The listener is passed by its Java handle, and null becomes a null Java
                // reference. The cast means a non-null listener must derive from Java.Lang.Object,
                // as IMediaListenerImplementor does; any other implementation makes the cast throw
                // InvalidCastException.
                __args [0] = new JniArgumentValue (mediaListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) mediaListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        static Delegate cb_resume;
#pragma warning disable 0169
        static Delegate GetResumeHandler ()
        {
            if (cb_resume == null)
                cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
            return cb_resume;
        }

        /// <summary>
        /// Java calls to resume on this object are routed to the managed Resume, which a .NET
        /// subclass may override.
        /// </summary>
        static void n_Resume (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Resume ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='resume' and count(parameter)=0]"
        [Register ("resume", "()V", "GetResumeHandler")]
        public virtual unsafe void Resume ()
        {
            // Forwards to the Java resume()V method with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("resume.()V", this, null);
        }

        static Delegate cb_seekTo_I;
#pragma warning disable 0169
        static Delegate GetSeekTo_IHandler ()
        {
            if (cb_seekTo_I == null)
                cb_seekTo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SeekTo_I);
            return cb_seekTo_I;
        }

        /// <summary>
        /// The int arrives as a plain JNI value and is passed to SeekTo unchanged.
        /// </summary>
        static void n_SeekTo_I (IntPtr jnienv, IntPtr native__this, int duration)
        {
            global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SeekTo (duration);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='seekTo' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("seekTo", "(I)V", "GetSeekTo_IHandler")]
        public virtual unsafe void SeekTo (int duration)
        {
            const string __id = "seekTo.(I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The single int is wrapped as a JniArgumentValue to match (I)V. No range check is
                // made here, so any int, including a negative one, reaches Java as given.
                __args [0] = new JniArgumentValue (duration);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Two overloads share the Java name updateNotification and differ only in the last
        /// parameter: a Bitmap here and an int in the next one. Their JNI signatures differ, so
        /// each has its own delegate, n_ method and lookup key.
        /// </summary>
        static Delegate cb_updateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_;
#pragma warning disable 0169
        static Delegate GetUpdateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_Handler ()
        {
            if (cb_updateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_ == null)
                cb_updateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_UpdateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_);
            return cb_updateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_;
        }

        static void n_UpdateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_singerName, IntPtr native_songName, int smallArt, IntPtr native_bigArt)
        {
            global::CO.Pririnor.Library.Media.MediaManager __this = global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string singerName = JNIEnv.GetString (native_singerName, JniHandleOwnership.DoNotTransfer);
            string songName = JNIEnv.GetString (native_songName, JniHandleOwnership.DoNotTransfer);
            // The bitmap is wrapped without taking ownership of its reference, in the same way as
            // the two strings.
            global::Android.Graphics.Bitmap bigArt = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bigArt, JniHandleOwnership.DoNotTransfer);
            __this.UpdateNotification (singerName, songName, smallArt, bigArt);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='updateNotification' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='android.graphics.Bitmap']]"
        [Register ("updateNotification", "(Ljava/lang/String;Ljava/lang/String;ILandroid/graphics/Bitmap;)V", "GetUpdateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_Handler")]
        public virtual unsafe void UpdateNotification (string singerName, string songName, int smallArt, global::Android.Graphics.Bitmap bigArt)
        {
            // Both strings are converted before the try so the finally can delete both local
            // references. smallArt goes as a plain int, and bigArt as its handle or a null
            // reference when it is null.
            IntPtr native_singerName = JNIEnv.NewString (singerName);
            IntPtr native_songName = JNIEnv.NewString (songName);
            const string __id = "updateNotification.(Ljava/lang/String;Ljava/lang/String;ILandroid/graphics/Bitmap;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_singerName);
                __args [1] = new JniArgumentValue (native_songName);
                __args [2] = new JniArgumentValue (smallArt);
                __args [3] = new JniArgumentValue (bigArt == null ? IntPtr.Zero : ((global::Java.Lang.Object) bigArt).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_singerName);
                JNIEnv.DeleteLocalRef (native_songName);
            }
        }

        static Delegate cb_updateNotification_Ljava_lang_String_Ljava_lang_String_II;
#pragma warning disable 0169
        static Delegate GetUpdateNotification_Ljava_lang_String_Ljava_lang_String_IIHandler ()
        {
            if (cb_updateNotification_Ljava_lang_String_Ljava_lang_String_II == null)
                cb_updateNotification_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_UpdateNotification_Ljava_lang_String_Ljava_lang_String_II);
            return cb_updateNotification_Ljava_lang_String_Ljava_lang_String_II;
        }

        /// <summary>
        /// Here the last two arguments are both ints, so only the two strings need converting
        /// before the managed overload is called.
        /// </summary>
        static void n_UpdateNotification_Ljava_lang_String_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_singerName, IntPtr native_songName, int smallArt, int bigArt)
        {
            global::CO.Pririnor.Library.Media.MediaManager __this = global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.MediaManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string singerName = JNIEnv.GetString (native_singerName, JniHandleOwnership.DoNotTransfer);
            string songName = JNIEnv.GetString (native_songName, JniHandleOwnership.DoNotTransfer);
            __this.UpdateNotification (singerName, songName, smallArt, bigArt);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaManager']/method[@name='updateNotification' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register ("updateNotification", "(Ljava/lang/String;Ljava/lang/String;II)V", "GetUpdateNotification_Ljava_lang_String_Ljava_lang_String_IIHandler")]
        public virtual unsafe void UpdateNotification (string singerName, string songName, int smallArt, int bigArt)
        {
            // Same conversion and cleanup as the Bitmap overload, except that bigArt is passed as
            // a plain int to match (Ljava/lang/String;Ljava/lang/String;II)V.
            IntPtr native_singerName = JNIEnv.NewString (singerName);
            IntPtr native_songName = JNIEnv.NewString (songName);
            const string __id = "updateNotification.(Ljava/lang/String;Ljava/lang/String;II)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_singerName);
                __args [1] = new JniArgumentValue (native_songName);
                __args [2] = new JniArgumentValue (smallArt);
                __args [3] = new JniArgumentValue (bigArt);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_singerName);
                JNIEnv.DeleteLocalRef (native_songName);
            }
        }
    }
}
