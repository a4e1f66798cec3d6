/*
 * Wraps a Java object that implements the listener interface so .NET code can call its three
 * methods. The constructor first checks that the handle is an instance of that interface and
 * throws InvalidCastException if not. It then keeps a global reference to the object's runtime
 * class, against which each call looks up its method ID once and reuses it. The static n_ methods
 * carry calls the other way: each finds the managed object for a Java handle and forwards the
 * call, and the matching Get…Handler method builds its delegate on first request. Dispose releases
 * the global class reference before base disposal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CO.Pririnor.Library.Media
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='co.pririnor.library.media']/interface[@name='MediaListener']"
    [Register("co/pririnor/library/media/MediaListener", DoNotGenerateAcw = true)]
    internal class IMediaListenerInvoker : global::Java.Lang.Object, IMediaListener
    {
        /// <summary>
        /// Member lookups use the interface's JNI name, so java_class_ref, which Validate checks
        /// against, is the interface type rather than the wrapped object's class.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("co/pririnor/library/media/MediaListener", typeof (IMediaListenerInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the wrapped instance's own runtime class, as stored in class_ref, not the
        /// interface type.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        IntPtr class_ref;

        /// <summary>
        /// Returns the managed IMediaListener for the handle, passing the caller's ownership mode
        /// through unchanged.
        /// </summary>
        public static new IMediaListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IMediaListener> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "co.pririnor.library.media.MediaListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The check and the reset to zero mean repeated Dispose calls release the global
            // reference only once.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IMediaListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass gives a local reference that is valid only in the current JNI frame.
            // It is promoted to a global reference so later method calls can use it, and the local
            // one is released at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onMediaLoading;
        static Delegate GetOnMediaLoadingHandler ()
        {
            if (cb_onMediaLoading == null)
                cb_onMediaLoading = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMediaLoading);
            return cb_onMediaLoading;
        }

        static void n_OnMediaLoading (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.IMediaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnMediaLoading ();
        }

        IntPtr id_onMediaLoading;
        public unsafe void OnMediaLoading ()
        {
            // The method ID is resolved against class_ref on the first call and kept in the
            // instance field for reuse. The signature ()V means no arguments and no return value.
            if (id_onMediaLoading == IntPtr.Zero)
                id_onMediaLoading = JNIEnv.GetMethodID (class_ref, "onMediaLoading", "()V");
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMediaLoading);
        }

        static Delegate cb_onMediaStarted_II;
        static Delegate GetOnMediaStarted_IIHandler ()
        {
            if (cb_onMediaStarted_II == null)
                cb_onMediaStarted_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnMediaStarted_II);
            return cb_onMediaStarted_II;
        }

        static void n_OnMediaStarted_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
        {
            global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.IMediaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnMediaStarted (p0, p1);
        }

        IntPtr id_onMediaStarted_II;
        public unsafe void OnMediaStarted (int p0, int p1)
        {
            if (id_onMediaStarted_II == IntPtr.Zero)
                id_onMediaStarted_II = JNIEnv.GetMethodID (class_ref, "onMediaStarted", "(II)V");
            // The two ints go into a stack-allocated JValue array in parameter order, matching the
            // (II)V signature.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMediaStarted_II, __args);
        }

        static Delegate cb_onMediaStopped;
        static Delegate GetOnMediaStoppedHandler ()
        {
            if (cb_onMediaStopped == null)
                cb_onMediaStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMediaStopped);
            return cb_onMediaStopped;
        }

        static void n_OnMediaStopped (IntPtr jnienv, IntPtr native__this)
        {
            global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Media.IMediaListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnMediaStopped ();
        }

        IntPtr id_onMediaStopped;
        public unsafe void OnMediaStopped ()
        {
            if (id_onMediaStopped == IntPtr.Zero)
                id_onMediaStopped = JNIEnv.GetMethodID (class_ref, "onMediaStopped", "()V");
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMediaStopped);
        }

    }

}
