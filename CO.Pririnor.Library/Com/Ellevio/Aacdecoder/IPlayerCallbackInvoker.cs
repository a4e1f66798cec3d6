/*
 * Lets managed code call a Java object that implements the PlayerCallback interface, and lets Java
 * call back into managed implementations of it. Calling out, each public method looks up its Java
 * method ID from class_ref on first use and invokes it on the wrapped object through
 * CallVoidMethod. Calling in, each Get...Handler builds a delegate to a static n_ method, which
 * maps the Java receiver and arguments to managed objects and forwards the call to the managed
 * IPlayerCallback. The constructor validates the handle and takes a global reference to its class,
 * which Dispose releases; method IDs are cached per instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Ellevio.Aacdecoder {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ellevio.aacdecoder']/interface[@name='PlayerCallback']"
	[global::Android.Runtime.Register ("com/ellevio/aacdecoder/PlayerCallback", DoNotGenerateAcw=true)]
	internal partial class IPlayerCallbackInvoker : global::Java.Lang.Object, global::Com.Ellevio.Aacdecoder.IPlayerCallback {
		/// <summary>
		/// Describes the interface type itself; it backs java_class_ref, which Validate checks
		/// against, and ThresholdType.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/ellevio/aacdecoder/PlayerCallback", typeof (IPlayerCallbackInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not the interface;
		/// method IDs are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed IPlayerCallback for a Java handle by way of
		/// Java.Lang.Object.GetObject; transfer decides who owns the handle afterwards.
		/// </summary>
		public static new global::Com.Ellevio.Aacdecoder.IPlayerCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Ellevio.Aacdecoder.IPlayerCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement
		/// PlayerCallback throws InvalidCastException naming both classes, and no wrapper is built
		/// around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ellevio.aacdecoder.PlayerCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is deleted only when set and is then zeroed, so a second Dispose does
			// not delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPlayerCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only in the current JNI frame; it is
			// promoted to a global reference that lives until Dispose, and the local one is freed
			// at once.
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

		/// <summary>
		/// Returns the wrapped object's own class from class_ref, unlike java_class_ref, which is
		/// the interface.
		/// </summary>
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
		/// Delegate for Java-to-managed calls of playerAudioTrackCreated; built on first request
		/// and reused afterwards.
		/// </summary>
		static Delegate? cb_playerAudioTrackCreated_Landroid_media_AudioTrack_;
#pragma warning disable 0169
		static Delegate GetPlayerAudioTrackCreated_Landroid_media_AudioTrack_Handler ()
		{
			if (cb_playerAudioTrackCreated_Landroid_media_AudioTrack_ == null) 
				cb_playerAudioTrackCreated_Landroid_media_AudioTrack_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PlayerAudioTrackCreated_Landroid_media_AudioTrack_);
			return cb_playerAudioTrackCreated_Landroid_media_AudioTrack_;
		}

		/// <summary>
		/// Called from Java with the environment, the receiver and one argument; both references
		/// are borrowed (DoNotTransfer), so the wrappers do not own them, and a Java null argument
		/// arrives as a null AudioTrack.
		/// </summary>
		static void n_PlayerAudioTrackCreated_Landroid_media_AudioTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ellevio.Aacdecoder.IPlayerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ellevio.Aacdecoder.IPlayerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Media.AudioTrack? p0 = global::Java.Lang.Object.GetObject<global::Android.Media.AudioTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PlayerAudioTrackCreated (p0);
		}
#pragma warning restore 0169

		IntPtr id_playerAudioTrackCreated_Landroid_media_AudioTrack_;
		/// <summary>
		/// The method ID is looked up once per instance with the JNI signature
		/// (Landroid/media/AudioTrack;)V, meaning one AudioTrack argument and a void return; a null
		/// track is sent as IntPtr.Zero, which Java sees as null.
		/// </summary>
		public unsafe void PlayerAudioTrackCreated (global::Android.Media.AudioTrack? p0)
		{
			if (id_playerAudioTrackCreated_Landroid_media_AudioTrack_ == IntPtr.Zero)
				id_playerAudioTrackCreated_Landroid_media_AudioTrack_ = JNIEnv.GetMethodID (class_ref, "playerAudioTrackCreated", "(Landroid/media/AudioTrack;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_playerAudioTrackCreated_Landroid_media_AudioTrack_, __args);
		}

		static Delegate? cb_playerException_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetPlayerException_Ljava_lang_Throwable_Handler ()
		{
			if (cb_playerException_Ljava_lang_Throwable_ == null) 
				cb_playerException_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PlayerException_Ljava_lang_Throwable_);
			return cb_playerException_Ljava_lang_Throwable_;
		}

		static void n_PlayerException_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Ellevio.Aacdecoder.IPlayerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ellevio.Aacdecoder.IPlayerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PlayerException (p0);
		}
#pragma warning restore 0169

		IntPtr id_playerException_Ljava_lang_Throwable_;
		/// <summary>
		/// Same pattern with a Throwable argument; its handle is read directly, again sending zero
		/// for null.
		/// </summary>
		public unsafe void PlayerException (global::Java.Lang.Throwable? p0)
		{
			if (id_playerException_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_playerException_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "playerException", "(Ljava/lang/Throwable;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_playerException_Ljava_lang_Throwable_, __args);
		}

		static Delegate? cb_playerMetadata_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPlayerMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_playerMetadata_Ljava_lang_String_Ljava_lang_String_ == null) 
				cb_playerMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PlayerMetadata_Ljava_lang_String_Ljava_lang_String_);
			return cb_playerMetadata_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are converted to managed strings before forwarding; the receiver is
		/// borrowed as in the other handlers.
		/// </summary>
		static void n_PlayerMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Ellevio.Aacdecoder.IPlayerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ellevio.Aacdecoder.IPlayerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.PlayerMetadata (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_playerMetadata_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void PlayerMetadata (string? p0, string? p1)
		{
			if (id_playerMetadata_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_playerMetadata_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "playerMetadata", "(Ljava/lang/String;Ljava/lang/String;)V");
			// NewString creates Java strings as local references; both are deleted after the call
			// so repeated callbacks do not pile up references in the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_playerMetadata_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_playerPCMFeedBuffer_ZII;
#pragma warning disable 0169
		static Delegate GetPlayerPCMFeedBuffer_ZIIHandler ()
		{
			if (cb_playerPCMFeedBuffer_ZII == null) 
				cb_playerPCMFeedBuffer_ZII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, int, int>) n_PlayerPCMFeedBuffer_ZII);
			return cb_playerPCMFeedBuffer_ZII;
		}

		/// <summary>
		/// The signature ZII is boolean, int, int, so the values arrive as plain bool and int with
		/// no object lookup.
		/// </summary>
		static void n_PlayerPCMFeedBuffer_ZII (IntPtr jnienv, IntPtr native__this, bool p0, int p1, int p2)
		{
			global::Com.Ellevio.Aacdecoder.IPlayerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ellevio.Aacdecoder.IPlayerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PlayerPCMFeedBuffer (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_playerPCMFeedBuffer_ZII;
		public unsafe void PlayerPCMFeedBuffer (bool p0, int p1, int p2)
		{
			if (id_playerPCMFeedBuffer_ZII == IntPtr.Zero)
				id_playerPCMFeedBuffer_ZII = JNIEnv.GetMethodID (class_ref, "playerPCMFeedBuffer", "(ZII)V");
			// Arguments are packed in signature order: with "(ZII)V", a call
			// PlayerPCMFeedBuffer(true, 4096, 0) fills index 0 with true, 1 with 4096 and 2 with
			// 0.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_playerPCMFeedBuffer_ZII, __args);
		}

		static Delegate? cb_playerStarted;
#pragma warning disable 0169
		static Delegate GetPlayerStartedHandler ()
		{
			if (cb_playerStarted == null) 
				cb_playerStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PlayerStarted);
			return cb_playerStarted;
		}

		static void n_PlayerStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Ellevio.Aacdecoder.IPlayerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ellevio.Aacdecoder.IPlayerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PlayerStarted ();
		}
#pragma warning restore 0169

		IntPtr id_playerStarted;
		public unsafe void PlayerStarted ()
		{
			if (id_playerStarted == IntPtr.Zero)
				id_playerStarted = JNIEnv.GetMethodID (class_ref, "playerStarted", "()V");
			// With no arguments the call needs no JValue array.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_playerStarted);
		}

		static Delegate? cb_playerStopped_I;
#pragma warning disable 0169
		static Delegate GetPlayerStopped_IHandler ()
		{
			if (cb_playerStopped_I == null) 
				cb_playerStopped_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_PlayerStopped_I);
			return cb_playerStopped_I;
		}

		static void n_PlayerStopped_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Ellevio.Aacdecoder.IPlayerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Ellevio.Aacdecoder.IPlayerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PlayerStopped (p0);
		}
#pragma warning restore 0169

		IntPtr id_playerStopped_I;
		public unsafe void PlayerStopped (int p0)
		{
			if (id_playerStopped_I == IntPtr.Zero)
				id_playerStopped_I = JNIEnv.GetMethodID (class_ref, "playerStopped", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_playerStopped_I, __args);
		}

	}
}
