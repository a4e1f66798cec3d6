/*
 * Wraps a Java object implementing RadioListener so that managed code can call its six callbacks,
 * and supplies static entry points through which Java calls reach a managed IRadioListener.
 * Calling out, each method fetches its method ID from class_ref on first use and calls it on the
 * wrapped handle; calling in, a cached delegate reaches an n_ method that looks up the managed
 * listener for the Java receiver and forwards to it. The constructor must pass Validate and sets
 * up class_ref, which Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CO.Pririnor.Library.Radio {
	// Metadata.xml XPath class reference: path="/api/package[@name='co.pririnor.library.radio']/interface[@name='RadioListener']"
	[global::Android.Runtime.Register ("co/pririnor/library/radio/RadioListener", DoNotGenerateAcw=true)]
	internal partial class IRadioListenerInvoker : global::Java.Lang.Object, global::CO.Pririnor.Library.Radio.IRadioListener {
		/// <summary>
		/// Shared by all instances; names the RadioListener interface, which Validate checks
		/// handles against.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("co/pririnor/library/radio/RadioListener", typeof (IRadioListenerInvoker));

		/// <summary>
		/// Holds the receiver's concrete class as a global reference from construction until
		/// Dispose; every method ID lookup uses it.
		/// </summary>
		IntPtr class_ref;

		public static new global::CO.Pririnor.Library.Radio.IRadioListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Radio.IRadioListener> (handle, transfer);
		}

		/// <summary>
		/// Checked against the interface, so any Java class implementing RadioListener passes;
		/// other handles throw InvalidCastException with the actual class name before base
		/// construction.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "co.pririnor.library.radio.RadioListener"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference and clears the field so a repeated Dispose skips it,
		/// then runs the base Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRadioListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference; keeping a global copy and freeing the
			// local one lets class_ref stay valid beyond this constructor's JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return this.class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Built on first request from n_OnError and kept in a static field for reuse by later
		/// requests.
		/// </summary>
		static Delegate? cb_onError;
#pragma warning disable 0169
		static Delegate GetOnErrorHandler ()
		{
			if (cb_onError == null) 
				cb_onError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnError);
			return cb_onError;
		}

		/// <summary>
		/// Resolves the managed listener for the borrowed Java receiver and calls its OnError;
		/// there are no arguments to convert.
		/// </summary>
		static void n_OnError (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Radio.IRadioListener __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Radio.IRadioListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError ();
		}
#pragma warning restore 0169

		IntPtr id_onError;
		/// <summary>
		/// Looks up onError with signature ()V once per instance, then calls it without an argument
		/// array.
		/// </summary>
		public unsafe void OnError ()
		{
			if (id_onError == IntPtr.Zero)
				id_onError = JNIEnv.GetMethodID (class_ref, "onError", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError);
		}

		static Delegate? cb_onMetaDataReceived_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnMetaDataReceived_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onMetaDataReceived_Ljava_lang_String_Ljava_lang_String_ == null) 
				cb_onMetaDataReceived_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnMetaDataReceived_Ljava_lang_String_Ljava_lang_String_);
			return cb_onMetaDataReceived_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are read as managed strings without taking ownership of their
		/// references, then passed on in the same order.
		/// </summary>
		static void n_OnMetaDataReceived_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::CO.Pririnor.Library.Radio.IRadioListener __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Radio.IRadioListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnMetaDataReceived (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onMetaDataReceived_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Creates two Java strings for the call and deletes both local references afterwards; the
		/// signature (Ljava/lang/String;Ljava/lang/String;)V takes two strings and returns void.
		/// </summary>
		public unsafe void OnMetaDataReceived (string? p0, string? p1)
		{
			if (id_onMetaDataReceived_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onMetaDataReceived_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onMetaDataReceived", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onMetaDataReceived_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_onRadioConnected;
#pragma warning disable 0169
		static Delegate GetOnRadioConnectedHandler ()
		{
			if (cb_onRadioConnected == null) 
				cb_onRadioConnected = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRadioConnected);
			return cb_onRadioConnected;
		}

		/// <summary>
		/// Forwards onRadioConnected from Java to the managed listener found for the receiver.
		/// </summary>
		static void n_OnRadioConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Radio.IRadioListener __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Radio.IRadioListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRadioConnected ();
		}
#pragma warning restore 0169

		IntPtr id_onRadioConnected;
		/// <summary>
		/// Same lazy method ID lookup as OnError; the ID is kept per instance because it is
		/// resolved against this object's class.
		/// </summary>
		public unsafe void OnRadioConnected ()
		{
			if (id_onRadioConnected == IntPtr.Zero)
				id_onRadioConnected = JNIEnv.GetMethodID (class_ref, "onRadioConnected", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRadioConnected);
		}

		static Delegate? cb_onRadioLoading;
#pragma warning disable 0169
		static Delegate GetOnRadioLoadingHandler ()
		{
			if (cb_onRadioLoading == null) 
				cb_onRadioLoading = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRadioLoading);
			return cb_onRadioLoading;
		}

		/// <summary>
		/// Handles onRadioLoading from Java by forwarding to the managed listener.
		/// </summary>
		static void n_OnRadioLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Radio.IRadioListener __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Radio.IRadioListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRadioLoading ();
		}
#pragma warning restore 0169

		IntPtr id_onRadioLoading;
		public unsafe void OnRadioLoading ()
		{
			if (id_onRadioLoading == IntPtr.Zero)
				id_onRadioLoading = JNIEnv.GetMethodID (class_ref, "onRadioLoading", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRadioLoading);
		}

		static Delegate? cb_onRadioStarted;
#pragma warning disable 0169
		static Delegate GetOnRadioStartedHandler ()
		{
			if (cb_onRadioStarted == null) 
				cb_onRadioStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRadioStarted);
			return cb_onRadioStarted;
		}

		static void n_OnRadioStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Radio.IRadioListener __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Radio.IRadioListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRadioStarted ();
		}
#pragma warning restore 0169

		IntPtr id_onRadioStarted;
		/// <summary>
		/// Calls onRadioStarted on the wrapped Java object; the first call resolves and stores its
		/// method ID.
		/// </summary>
		public unsafe void OnRadioStarted ()
		{
			if (id_onRadioStarted == IntPtr.Zero)
				id_onRadioStarted = JNIEnv.GetMethodID (class_ref, "onRadioStarted", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRadioStarted);
		}

		static Delegate? cb_onRadioStopped;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for onRadioStopped, created when first requested and cached in
		/// cb_onRadioStopped.
		/// </summary>
		static Delegate GetOnRadioStoppedHandler ()
		{
			if (cb_onRadioStopped == null) 
				cb_onRadioStopped = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRadioStopped);
			return cb_onRadioStopped;
		}

		static void n_OnRadioStopped (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Radio.IRadioListener __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Radio.IRadioListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRadioStopped ();
		}
#pragma warning restore 0169

		IntPtr id_onRadioStopped;
		/// <summary>
		/// Last of the six outbound callbacks; like the others it resolves its ID only while the
		/// field is still zero.
		/// </summary>
		public unsafe void OnRadioStopped ()
		{
			if (id_onRadioStopped == IntPtr.Zero)
				id_onRadioStopped = JNIEnv.GetMethodID (class_ref, "onRadioStopped", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRadioStopped);
		}

	}
}
