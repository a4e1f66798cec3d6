/*
 * Wraps a Java object that implements co/pririnor/library/radio/IRadioManager so managed code can
 * drive it as an IRadioManager through JNI. The constructor checks the handle's type and then
 * keeps a global reference to the object's runtime class. Each property and method looks up its
 * Java method ID against that class on first use, caches it in an instance field, and invokes it
 * on Handle. Calls in the other direction go through the static n_ methods, which take raw JNI
 * handles, find the managed IRadioManager peer and forward the call; each matching Get...Handler
 * method wraps its n_ method in a delegate cached in a static field. Dispose releases the class
 * reference before the base object is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CO.Pririnor.Library.Radio {

	[Register ("co/pririnor/library/radio/IRadioManager", DoNotGenerateAcw=true)]
	internal class IRadioManagerInvoker : Java.Lang.Object, IRadioManager {

		/// <summary>
		/// Binding metadata keyed by the Java interface name. java_class_ref reads the interface's
		/// class handle from it, and Validate tests instances against that handle.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("co/pririnor/library/radio/IRadioManager", typeof (IRadioManagerInvoker));

		/// <summary>
		/// Global reference to the wrapped instance's own runtime class rather than the interface,
		/// so GetMethodID resolves against the actual implementation. The constructor sets it, and
		/// it is zero again after Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for handle, reusing an existing one or creating a new one.
		/// transfer decides whether that JNI reference is handed over to the peer.
		/// </summary>
		public static IRadioManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IRadioManager> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement the
		/// interface is rejected before any peer is set up. The exception message names the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "co.pririnor.library.radio.IRadioManager"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted at most once, because it is zeroed right after the
		/// delete and a second Dispose skips it. Base disposal runs last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which is valid only until the current native
		/// call returns. The constructor promotes it to a global reference that lives as long as
		/// this object, then deletes the local one at once so it does not occupy the local
		/// reference table.
		/// </summary>
		public IRadioManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate built on the first request and returned unchanged on every later request.
		/// </summary>
		static Delegate cb_isPlaying;
		static Delegate GetIsPlayingHandler ()
		{
			if (cb_isPlaying == null)
				cb_isPlaying = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlaying);
			return cb_isPlaying;
		}

		/// <summary>
		/// Receives the JNI environment and the Java object. DoNotTransfer leaves ownership of
		/// native__this with the caller, and the result is the managed peer's IsPlaying value.
		/// </summary>
		static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPlaying;
		}

		/// <summary>
		/// Zero means the method ID has not been looked up yet. It is cached per instance because
		/// it comes from this instance's class_ref.
		/// </summary>
		IntPtr id_isPlaying;
		public bool IsPlaying {
			get {
				if (id_isPlaying == IntPtr.Zero)
					id_isPlaying = JNIEnv.GetMethodID (class_ref, "isPlaying", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isPlaying);
			}
		}

		static Delegate cb_connect;
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Connect);
			return cb_connect;
		}

		static void n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Connect ();
		}

		IntPtr id_connect;
		public void Connect ()
		{
			if (id_connect == IntPtr.Zero)
				id_connect = JNIEnv.GetMethodID (class_ref, "connect", "()V");
			JNIEnv.CallVoidMethod (Handle, id_connect);
		}

		static Delegate cb_disconnect;
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}

		IntPtr id_disconnect;
		public void Disconnect ()
		{
			if (id_disconnect == IntPtr.Zero)
				id_disconnect = JNIEnv.GetMethodID (class_ref, "disconnect", "()V");
			JNIEnv.CallVoidMethod (Handle, id_disconnect);
		}

		static Delegate cb_registerListener_Lco_pririnor_library_radio_RadioListener_;
		static Delegate GetRegisterListener_Lco_pririnor_library_radio_RadioListener_Handler ()
		{
			if (cb_registerListener_Lco_pririnor_library_radio_RadioListener_ == null)
				cb_registerListener_Lco_pririnor_library_radio_RadioListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterListener_Lco_pririnor_library_radio_RadioListener_);
			return cb_registerListener_Lco_pririnor_library_radio_RadioListener_;
		}

		/// <summary>
		/// Both handles stay owned by the Java caller (DoNotTransfer). The listener handle is
		/// turned into its managed IRadioListener peer before the call is forwarded.
		/// </summary>
		static void n_RegisterListener_Lco_pririnor_library_radio_RadioListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = Java.Lang.Object.GetObject<IRadioListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterListener (listener);
		}

		IntPtr id_registerListener_Lco_pririnor_library_radio_RadioListener_;
		/// <summary>
		/// Passes the listener as its Java handle in a single stack-allocated JValue, matching the
		/// one-argument signature looked up below.
		/// </summary>
		public unsafe void RegisterListener (IRadioListener p0)
		{
			if (id_registerListener_Lco_pririnor_library_radio_RadioListener_ == IntPtr.Zero)
				id_registerListener_Lco_pririnor_library_radio_RadioListener_ = JNIEnv.GetMethodID (class_ref, "registerListener", "(Lco/pririnor/library/radio/RadioListener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener becomes IntPtr.Zero, which Java receives as null. Any other value
			// must be a Java.Lang.Object, or the cast throws InvalidCastException.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_registerListener_Lco_pririnor_library_radio_RadioListener_, __args);
		}

		static Delegate cb_setLogging_Z;
		static Delegate GetSetLogging_ZHandler ()
		{
			if (cb_setLogging_Z == null)
				cb_setLogging_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLogging_Z);
			return cb_setLogging_Z;
		}

		static void n_SetLogging_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLogging (p0);
		}

		IntPtr id_setLogging_Z;
		public unsafe void SetLogging (bool p0)
		{
			if (id_setLogging_Z == IntPtr.Zero)
				id_setLogging_Z = JNIEnv.GetMethodID (class_ref, "setLogging", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The bool is packed into the JValue to match the "(Z)V" signature.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setLogging_Z, __args);
		}

		static Delegate cb_setRadioNotification_Lco_pririnor_library_radio_RadioNotification_;
		static Delegate GetSetRadioNotification_Lco_pririnor_library_radio_RadioNotification_Handler ()
		{
			if (cb_setRadioNotification_Lco_pririnor_library_radio_RadioNotification_ == null)
				cb_setRadioNotification_Lco_pririnor_library_radio_RadioNotification_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRadioNotification_Lco_pririnor_library_radio_RadioNotification_);
			return cb_setRadioNotification_Lco_pririnor_library_radio_RadioNotification_;
		}

		static void n_SetRadioNotification_Lco_pririnor_library_radio_RadioNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var notification = Java.Lang.Object.GetObject<IRadioNotification> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRadioNotification (notification);
		}

		IntPtr id_setRadioNotification_Lco_pririnor_library_radio_RadioNotification_;
		public unsafe void SetRadioNotification (IRadioNotification p0)
		{
			if (id_setRadioNotification_Lco_pririnor_library_radio_RadioNotification_ == IntPtr.Zero)
				id_setRadioNotification_Lco_pririnor_library_radio_RadioNotification_ = JNIEnv.GetMethodID (class_ref, "setRadioNotification", "(Lco/pririnor/library/radio/RadioNotification;)V");
			JValue* __args = stackalloc JValue [1];
			// Uses the same argument rule as RegisterListener: null reaches Java as null, and any
			// other implementation must derive from Java.Lang.Object.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setRadioNotification_Lco_pririnor_library_radio_RadioNotification_, __args);
		}

		static Delegate cb_startRadio_Ljava_lang_String_;
		static Delegate GetStartRadio_Ljava_lang_String_Handler ()
		{
			if (cb_startRadio_Ljava_lang_String_ == null)
				cb_startRadio_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartRadio_Ljava_lang_String_);
			return cb_startRadio_Ljava_lang_String_;
		}

		static void n_StartRadio_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. DoNotTransfer leaves the argument
			// reference with the Java caller.
			string url = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartRadio (url);
		}

		IntPtr id_startRadio_Ljava_lang_String_;
		public unsafe void StartRadio (string p0)
		{
			if (id_startRadio_Ljava_lang_String_ == IntPtr.Zero)
				id_startRadio_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "startRadio", "(Ljava/lang/String;)V");
			// NewString creates a Java copy of the managed string as a local reference that this
			// method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_startRadio_Ljava_lang_String_, __args);
			} finally {
				// Runs even if the Java call throws, so the local string reference is always
				// released and repeated calls do not pile up references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_stopRadio;
		static Delegate GetStopRadioHandler ()
		{
			if (cb_stopRadio == null)
				cb_stopRadio = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopRadio);
			return cb_stopRadio;
		}

		static void n_StopRadio (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopRadio ();
		}

		IntPtr id_stopRadio;
		public void StopRadio ()
		{
			if (id_stopRadio == IntPtr.Zero)
				id_stopRadio = JNIEnv.GetMethodID (class_ref, "stopRadio", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stopRadio);
		}

		static Delegate cb_unregisterListener_Lco_pririnor_library_radio_RadioListener_;
		static Delegate GetUnregisterListener_Lco_pririnor_library_radio_RadioListener_Handler ()
		{
			if (cb_unregisterListener_Lco_pririnor_library_radio_RadioListener_ == null)
				cb_unregisterListener_Lco_pririnor_library_radio_RadioListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterListener_Lco_pririnor_library_radio_RadioListener_);
			return cb_unregisterListener_Lco_pririnor_library_radio_RadioListener_;
		}

		/// <summary>
		/// Mirrors the register path: the listener handle is resolved to its managed peer without
		/// taking ownership, then forwarded to UnregisterListener.
		/// </summary>
		static void n_UnregisterListener_Lco_pririnor_library_radio_RadioListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<IRadioManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = Java.Lang.Object.GetObject<IRadioListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterListener (listener);
		}

		IntPtr id_unregisterListener_Lco_pririnor_library_radio_RadioListener_;
		public unsafe void UnregisterListener (IRadioListener p0)
		{
			if (id_unregisterListener_Lco_pririnor_library_radio_RadioListener_ == IntPtr.Zero)
				id_unregisterListener_Lco_pririnor_library_radio_RadioListener_ = JNIEnv.GetMethodID (class_ref, "unregisterListener", "(Lco/pririnor/library/radio/RadioListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Null is sent as a Java null. A non-null listener must be a Java.Lang.Object for the
			// cast to succeed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_unregisterListener_Lco_pririnor_library_radio_RadioListener_, __args);
		}
	}
}
