/*
 * Exposes a Java Android service class to C# through JNI so managed code can control media
 * playback, listeners and the notification. Each wrapped method or property looks up its Java
 * counterpart in the shared _members table by the name and signature string in its __id. It turns
 * arguments into JNI handles, invokes the Java member and wraps any result. Calls also run the
 * other way: the runtime reaches the static n_* methods through the Get*Handler factories named in
 * the Register attributes, so Java calls such as onPrepared or play run any managed override.
 * Borrowed references use DoNotTransfer and returned references use TransferLocalRef; nested
 * LocalBinder and State wrap the service's binder and state enum the same way.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace CO.Pririnor.Library.Media
{
	// Metadata.xml XPath class reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']"
	[global::Android.Runtime.Register("co/pririnor/library/media/MediaPlayerService", DoNotGenerateAcw = true)]
	public class MediaPlayerService : global::Android.App.Service, global::Android.Media.MediaPlayer.IOnCompletionListener, global::Android.Media.MediaPlayer.IOnPreparedListener, global::Android.Media.MediaPlayer.IOnSeekCompleteListener
	{
		/// <summary>
		/// Per-class JNI lookup table keyed by the Java class name. Every method, field and
		/// constructor call in this class resolves its id here from the name-plus-signature string
		/// in __id, so a signature that does not match the Java class makes that call fail.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("co/pririnor/library/media/MediaPlayerService", typeof (MediaPlayerService));

		/// <summary>
		/// Raw JNI handle of the Java class, held by _members; callers read it but do not own it
		/// and must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime this class's lookup table, so inherited members that dispatch through
		/// JniPeerMembers use the service's Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets the Invoke* helpers tell an exact
		/// MediaPlayerService from a managed subclass. For a subclass they call the Java method
		/// non-virtually, so an override that calls base reaches the Java code instead of
		/// re-entering itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The type compared against GetType() for that choice; it is MediaPlayerService itself,
		/// never a subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the passed reference or only borrows it.
		/// </summary>
		protected MediaPlayerService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe MediaPlayerService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor, used for both halves of the
			// creation call below.
			const string __id = "()V";

			// A nonzero Handle means the Java object already exists, for example when Java created
			// the service and the runtime is attaching this managed peer. Returning here keeps a
			// second Java instance from being made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the actual runtime type, so a managed subclass gets
				// a matching Java counterpart. SetHandle adopts the returned local reference, and
				// FinishCreateInstance completes construction for the same signature.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// A compile-time literal copy of the Java constant registered under that name. Editing it
		/// here does not change the Java side, so both values must be kept equal.
		/// </summary>
		[Register ("ACTION_RADIOPLAYER_STOP")]
		public const string ActionRadioplayerStop = @"co.pririnor.library.ACTION_STOP_RADIOPLAYER";

		/// <summary>
		/// Cache for the Java-to-managed isPlaying delegate. It stays null until the runtime first
		/// asks for the handler and is reused afterwards.
		/// </summary>
		static Delegate cb_isPlaying;
#pragma warning disable 0169
		/// <summary>
		/// Named in the IsPlaying Register attribute, so the runtime calls it when binding the Java
		/// native method. JNINativeWrapper.CreateDelegate wraps n_IsPlaying with the runtime's
		/// exception handling for calls that arrive from Java.
		/// </summary>
		static Delegate GetIsPlayingHandler ()
		{
			if (cb_isPlaying == null)
				cb_isPlaying = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlaying);
			return cb_isPlaying;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the Java object without taking over
		/// its reference, then reads the virtual IsPlaying so a subclass override supplies the
		/// answer.
		/// </summary>
		static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPlaying;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the onBind callback, filled on first request.
		/// </summary>
		static Delegate cb_onBind_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		/// <summary>
		/// Both the service and the intent are borrowed with DoNotTransfer because their references
		/// belong to the calling JNI frame.
		/// </summary>
		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder __ret = __this.OnBind (intent);
			// ToLocalJniHandle gives Java a new local reference to the returned binder, which Java
			// owns once this method returns.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java onBind with the intent's handle, or a null reference when intent is null. It
		/// adopts the returned local reference into an IBinder wrapper.
		/// </summary>
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder OnBind (global::Android.Content.Intent intent)
		{
			const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
			try {
				// The argument buffer lives on the stack only for this call; its slot order must
				// match the parameter order in __id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the MediaPlayer completion callback.
		/// </summary>
		static Delegate cb_onCompletion_Landroid_media_MediaPlayer_;
#pragma warning disable 0169
		static Delegate GetOnCompletion_Landroid_media_MediaPlayer_Handler ()
		{
			if (cb_onCompletion_Landroid_media_MediaPlayer_ == null)
				cb_onCompletion_Landroid_media_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCompletion_Landroid_media_MediaPlayer_);
			return cb_onCompletion_Landroid_media_MediaPlayer_;
		}

		/// <summary>
		/// Java's onCompletion lands here and is forwarded to the virtual OnCompletion, so a
		/// managed override runs in place of the Java implementation.
		/// </summary>
		static void n_OnCompletion_Landroid_media_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mp)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.MediaPlayer mp = global::Java.Lang.Object.GetObject<global::Android.Media.MediaPlayer> (native_mp, JniHandleOwnership.DoNotTransfer);
			__this.OnCompletion (mp);
		}
#pragma warning restore 0169

		/// <summary>
		/// Default path: invokes Java onCompletion with the player's handle. For a subclass this
		/// call is non-virtual, so base.OnCompletion from an override runs the Java code once
		/// rather than looping.
		/// </summary>
		[Register ("onCompletion", "(Landroid/media/MediaPlayer;)V", "GetOnCompletion_Landroid_media_MediaPlayer_Handler")]
		public virtual unsafe void OnCompletion (global::Android.Media.MediaPlayer mp)
		{
			const string __id = "onCompletion.(Landroid/media/MediaPlayer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mp).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the MediaPlayer prepared callback.
		/// </summary>
		static Delegate cb_onPrepared_Landroid_media_MediaPlayer_;
#pragma warning disable 0169
		static Delegate GetOnPrepared_Landroid_media_MediaPlayer_Handler ()
		{
			if (cb_onPrepared_Landroid_media_MediaPlayer_ == null)
				cb_onPrepared_Landroid_media_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPrepared_Landroid_media_MediaPlayer_);
			return cb_onPrepared_Landroid_media_MediaPlayer_;
		}

		/// <summary>
		/// Forwards Java's onPrepared, with the player borrowed rather than adopted, to the virtual
		/// OnPrepared.
		/// </summary>
		static void n_OnPrepared_Landroid_media_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mp)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.MediaPlayer mp = global::Java.Lang.Object.GetObject<global::Android.Media.MediaPlayer> (native_mp, JniHandleOwnership.DoNotTransfer);
			__this.OnPrepared (mp);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern as OnCompletion: the player handle goes in slot 0, and null becomes a null
		/// reference.
		/// </summary>
		[Register ("onPrepared", "(Landroid/media/MediaPlayer;)V", "GetOnPrepared_Landroid_media_MediaPlayer_Handler")]
		public virtual unsafe void OnPrepared (global::Android.Media.MediaPlayer mp)
		{
			const string __id = "onPrepared.(Landroid/media/MediaPlayer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mp).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the seek-complete callback.
		/// </summary>
		static Delegate cb_onSeekComplete_Landroid_media_MediaPlayer_;
#pragma warning disable 0169
		static Delegate GetOnSeekComplete_Landroid_media_MediaPlayer_Handler ()
		{
			if (cb_onSeekComplete_Landroid_media_MediaPlayer_ == null)
				cb_onSeekComplete_Landroid_media_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSeekComplete_Landroid_media_MediaPlayer_);
			return cb_onSeekComplete_Landroid_media_MediaPlayer_;
		}

		/// <summary>
		/// Forwards Java's onSeekComplete to the virtual OnSeekComplete, so an override sees each
		/// completed seek.
		/// </summary>
		static void n_OnSeekComplete_Landroid_media_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mp)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.MediaPlayer mp = global::Java.Lang.Object.GetObject<global::Android.Media.MediaPlayer> (native_mp, JniHandleOwnership.DoNotTransfer);
			__this.OnSeekComplete (mp);
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java onSeekComplete; an override that calls base ends up here.
		/// </summary>
		[Register ("onSeekComplete", "(Landroid/media/MediaPlayer;)V", "GetOnSeekComplete_Landroid_media_MediaPlayer_Handler")]
		public virtual unsafe void OnSeekComplete (global::Android.Media.MediaPlayer mp)
		{
			const string __id = "onSeekComplete.(Landroid/media/MediaPlayer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mp).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java-initiated pause calls.
		/// </summary>
		static Delegate cb_pause;
#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Forwards Java's pause() to the virtual Pause, so a subclass can intercept it.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java-initiated play calls.
		/// </summary>
		static Delegate cb_play_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPlay_Ljava_lang_String_Handler ()
		{
			if (cb_play_Ljava_lang_String_ == null)
				cb_play_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Play_Ljava_lang_String_);
			return cb_play_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string without deleting the caller's reference,
		/// then calls the virtual Play.
		/// </summary>
		static void n_Play_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mStreamURL)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string mStreamURL = JNIEnv.GetString (native_mStreamURL, JniHandleOwnership.DoNotTransfer);
			__this.Play (mStreamURL);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for registerMediaListener; its name carries the Java signature so it
		/// stays distinct from the unregister handler.
		/// </summary>
		static Delegate cb_registerMediaListener_Lco_pririnor_library_media_MediaListener_;
#pragma warning disable 0169
		static Delegate GetRegisterMediaListener_Lco_pririnor_library_media_MediaListener_Handler ()
		{
			if (cb_registerMediaListener_Lco_pririnor_library_media_MediaListener_ == null)
				cb_registerMediaListener_Lco_pririnor_library_media_MediaListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterMediaListener_Lco_pririnor_library_media_MediaListener_);
			return cb_registerMediaListener_Lco_pririnor_library_media_MediaListener_;
		}

		/// <summary>
		/// The Java MediaListener argument is wrapped as IMediaListener, the managed name this
		/// class uses for that Java type in its signatures.
		/// </summary>
		static void n_RegisterMediaListener_Lco_pririnor_library_media_MediaListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaListener)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CO.Pririnor.Library.Media.IMediaListener mediaListener = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.IMediaListener> (native_mediaListener, JniHandleOwnership.DoNotTransfer);
			__this.RegisterMediaListener (mediaListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java-initiated resume calls.
		/// </summary>
		static Delegate cb_resume;
#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		/// <summary>
		/// Forwards Java's resume() to the virtual Resume.
		/// </summary>
		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for seekTo; the Action's third type argument carries the raw Java int.
		/// </summary>
		static Delegate cb_seekTo_I;
#pragma warning disable 0169
		static Delegate GetSeekTo_IHandler ()
		{
			if (cb_seekTo_I == null)
				cb_seekTo_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SeekTo_I);
			return cb_seekTo_I;
		}

		/// <summary>
		/// The int crosses JNI unchanged, and this bridge applies no range check.
		/// </summary>
		static void n_SeekTo_I (IntPtr jnienv, IntPtr native__this, int duration)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SeekTo (duration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java-initiated stop calls.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Forwards Java's stop() to the virtual Stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Three intent action strings compiled as literals. Like ActionRadioplayerStop, each must
		/// stay equal to the matching Java constant.
		/// </summary>
		[Register ("NOTIFICATION_INTENT_CANCEL")]
		public const string NotificationIntentCancel = @"co.pririnor.library.notification.media.INTENT_CANCEL";

		[Register ("NOTIFICATION_INTENT_OPEN_PLAYER")]
		public const string NotificationIntentOpenPlayer = @"co.pririnor.library.notification.media.INTENT_OPENPLAYER";

		[Register ("NOTIFICATION_INTENT_PLAY_PAUSE")]
		public const string NotificationIntentPlayPause = @"co.pririnor.library.notification.media.INTENT_PLAYPAUSE";

		/// <summary>
		/// Delegate cache for stopFromNotification calls coming from Java.
		/// </summary>
		static Delegate cb_stopFromNotification;
#pragma warning disable 0169
		static Delegate GetStopFromNotificationHandler ()
		{
			if (cb_stopFromNotification == null)
				cb_stopFromNotification = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopFromNotification);
			return cb_stopFromNotification;
		}

		/// <summary>
		/// Forwards Java's stopFromNotification() to the virtual StopFromNotification.
		/// </summary>
		static void n_StopFromNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopFromNotification ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for unregisterMediaListener.
		/// </summary>
		static Delegate cb_unregisterMediaListener_Lco_pririnor_library_media_MediaListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterMediaListener_Lco_pririnor_library_media_MediaListener_Handler ()
		{
			if (cb_unregisterMediaListener_Lco_pririnor_library_media_MediaListener_ == null)
				cb_unregisterMediaListener_Lco_pririnor_library_media_MediaListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterMediaListener_Lco_pririnor_library_media_MediaListener_);
			return cb_unregisterMediaListener_Lco_pririnor_library_media_MediaListener_;
		}

		/// <summary>
		/// Borrows the listener reference as with registration and calls the virtual
		/// UnregisterMediaListener.
		/// </summary>
		static void n_UnregisterMediaListener_Lco_pririnor_library_media_MediaListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaListener)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CO.Pririnor.Library.Media.IMediaListener mediaListener = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.IMediaListener> (native_mediaListener, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterMediaListener (mediaListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the updateNotification overload whose fourth argument is a Bitmap.
		/// </summary>
		static Delegate cb_updateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetUpdateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_Handler ()
		{
			if (cb_updateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_ == null)
				cb_updateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_UpdateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_);
			return cb_updateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Both strings are copied out without taking ownership. The Bitmap is wrapped as a
		/// borrowed reference, while smallImage arrives as a plain int.
		/// </summary>
		static void n_UpdateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_singerName, IntPtr native_songName, int smallImage, IntPtr native_artImage)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string singerName = JNIEnv.GetString (native_singerName, JniHandleOwnership.DoNotTransfer);
			string songName = JNIEnv.GetString (native_songName, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap artImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_artImage, JniHandleOwnership.DoNotTransfer);
			__this.UpdateNotification (singerName, songName, smallImage, artImage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the overload whose fourth argument is an int. It is kept separate
		/// from the Bitmap version because each Java signature is bound on its own.
		/// </summary>
		static Delegate cb_updateNotification_Ljava_lang_String_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetUpdateNotification_Ljava_lang_String_Ljava_lang_String_IIHandler ()
		{
			if (cb_updateNotification_Ljava_lang_String_Ljava_lang_String_II == null)
				cb_updateNotification_Ljava_lang_String_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_UpdateNotification_Ljava_lang_String_Ljava_lang_String_II);
			return cb_updateNotification_Ljava_lang_String_Ljava_lang_String_II;
		}

		/// <summary>
		/// Same conversion as the Bitmap overload, except artImage stays an int, so no object
		/// lookup is needed.
		/// </summary>
		static void n_UpdateNotification_Ljava_lang_String_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_singerName, IntPtr native_songName, int smallImage, int artImage)
		{
			global::CO.Pririnor.Library.Media.MediaPlayerService __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string singerName = JNIEnv.GetString (native_singerName, JniHandleOwnership.DoNotTransfer);
			string songName = JNIEnv.GetString (native_songName, JniHandleOwnership.DoNotTransfer);
			__this.UpdateNotification (singerName, songName, smallImage, artImage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java instance field mLocalBinder directly rather than through a
		/// method, so no Java logic runs on access.
		/// </summary>
		[Register ("mLocalBinder")]
		public Android.OS.IBinder MLocalBinder {
			get {
				const string __id = "mLocalBinder.Landroid/os/IBinder;";
				// GetObjectValue yields a new local reference, which the wrapper adopts through
				// TransferLocalRef.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<Android.OS.IBinder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mLocalBinder.Landroid/os/IBinder;";
				// Makes a temporary local reference to the value. The Invalid reference type marks
				// the JniObjectReference as not owning it, so the finally block deletes it after
				// Java has stored the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Each read makes a JNI call to Java isPlaying(); nothing is cached, so the value reflects
		/// the Java state at that moment.
		/// </summary>
		public virtual unsafe bool IsPlaying {
			// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='isPlaying' and count(parameter)=0]"
			[Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
			get {
				const string __id = "isPlaying.()Z";
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler")]
		public virtual unsafe void Pause ()
		{
			// No-argument calls pass null in place of an argument buffer.
			const string __id = "pause.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='play' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("play", "(Ljava/lang/String;)V", "GetPlay_Ljava_lang_String_Handler")]
		public virtual unsafe void Play (string mStreamURL)
		{
			// NewString creates a local reference to a Java copy of the URL. The finally block
			// frees it even when the Java call throws, so repeated plays do not accumulate local
			// references.
			const string __id = "play.(Ljava/lang/String;)V";
			IntPtr native_mStreamURL = JNIEnv.NewString (mStreamURL);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_mStreamURL);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_mStreamURL);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='registerMediaListener' and count(parameter)=1 and parameter[1][@type='co.pririnor.library.media.MediaListener']]"
		[Register ("registerMediaListener", "(Lco/pririnor/library/media/MediaListener;)V", "GetRegisterMediaListener_Lco_pririnor_library_media_MediaListener_Handler")]
		public virtual unsafe void RegisterMediaListener (global::CO.Pririnor.Library.Media.IMediaListener mediaListener)
		{
			// The listener's handle fills the only argument slot.
			const string __id = "registerMediaListener.(Lco/pririnor/library/media/MediaListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast requires the listener to derive from Java.Lang.Object, so a plain C#
				// class implementing IMediaListener throws InvalidCastException here. A null
				// listener is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((mediaListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mediaListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler")]
		public virtual unsafe void Resume ()
		{
			// Invokes Java resume() with no arguments; for a subclass the call is non-virtual,
			// like the other wrappers.
			const string __id = "resume.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='seekTo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("seekTo", "(I)V", "GetSeekTo_IHandler")]
		public virtual unsafe void SeekTo (int duration)
		{
			// The int is placed directly in the argument slot, so no reference has to be freed
			// afterwards.
			const string __id = "seekTo.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (duration);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			// Invokes Java stop() with no arguments.
			const string __id = "stop.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='stopFromNotification' and count(parameter)=0]"
		[Register ("stopFromNotification", "()V", "GetStopFromNotificationHandler")]
		public virtual unsafe void StopFromNotification ()
		{
			// Invokes Java stopFromNotification(), a separate Java method from stop().
			const string __id = "stopFromNotification.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService']/method[@name='unregisterMediaListener' and count(parameter)=1 and parameter[1][@type='co.pririnor.library.media.MediaListener']]"
		[Register ("unregisterMediaListener", "(Lco/pririnor/library/media/MediaListener;)V", "GetUnregisterMediaListener_Lco_pririnor_library_media_MediaListener_Handler")]
		public virtual unsafe void UnregisterMediaListener (global::CO.Pririnor.Library.Media.IMediaListener mediaListener)
		{
			// Uses the same handle conversion and Java.Lang.Object cast requirement as
			// RegisterMediaListener.
			const string __id = "unregisterMediaListener.(Lco/pririnor/library/media/MediaListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mediaListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mediaListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("updateNotification", "(Ljava/lang/String;Ljava/lang/String;ILandroid/graphics/Bitmap;)V", "GetUpdateNotification_Ljava_lang_String_Ljava_lang_String_ILandroid_graphics_Bitmap_Handler")]
		public virtual unsafe void UpdateNotification (string singerName, string songName, int smallImage, global::Android.Graphics.Bitmap artImage)
		{
			// Argument slots 0 to 3 follow the signature (String, String, int, Bitmap). For
			// example, UpdateNotification(singer, song, 5, bitmap) resolves to this overload in
			// C#, and this __id selects the matching Java overload.
			const string __id = "updateNotification.(Ljava/lang/String;Ljava/lang/String;ILandroid/graphics/Bitmap;)V";
			IntPtr native_singerName = JNIEnv.NewString (singerName);
			// Both Java strings are created before the try, and both are deleted in the finally
			// block after the call.
			IntPtr native_songName = JNIEnv.NewString (songName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_singerName);
				__args [1] = new JniArgumentValue (native_songName);
				__args [2] = new JniArgumentValue (smallImage);
				__args [3] = new JniArgumentValue ((artImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) artImage).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_singerName);
				JNIEnv.DeleteLocalRef (native_songName);
			}
		}

		[Register ("updateNotification", "(Ljava/lang/String;Ljava/lang/String;II)V", "GetUpdateNotification_Ljava_lang_String_Ljava_lang_String_IIHandler")]
		public virtual unsafe void UpdateNotification (string singerName, string songName, int smallImage, int artImage)
		{
			// Same as the Bitmap overload except that slot 3 carries an int. C# picks this
			// overload when artImage is an int, and the II signature selects the matching Java
			// method.
			const string __id = "updateNotification.(Ljava/lang/String;Ljava/lang/String;II)V";
			IntPtr native_singerName = JNIEnv.NewString (singerName);
			IntPtr native_songName = JNIEnv.NewString (songName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_singerName);
				__args [1] = new JniArgumentValue (native_songName);
				__args [2] = new JniArgumentValue (smallImage);
				__args [3] = new JniArgumentValue (artImage);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_singerName);
				JNIEnv.DeleteLocalRef (native_songName);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService$LocalBinder']"
		[global::Android.Runtime.Register ("co/pririnor/library/media/MediaPlayerService$LocalBinder", DoNotGenerateAcw = true)]
		public class LocalBinder : global::Android.OS.Binder
		{
			/// <summary>
			/// Lookup table for the nested Java class; the $ in the name is how JNI names a class
			/// nested inside MediaPlayerService.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("co/pririnor/library/media/MediaPlayerService$LocalBinder", typeof (LocalBinder));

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
			/// Used by the runtime to wrap an existing Java binder object.
			/// </summary>
			protected LocalBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for Java-initiated getService calls.
			/// </summary>
			static Delegate cb_getService;
#pragma warning disable 0169
			static Delegate GetGetServiceHandler ()
			{
				if (cb_getService == null)
					cb_getService = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetService);
				return cb_getService;
			}

			/// <summary>
			/// Borrows the binder reference, reads the virtual Service property and returns it to
			/// Java.
			/// </summary>
			static IntPtr n_GetService (IntPtr jnienv, IntPtr native__this)
			{
				global::CO.Pririnor.Library.Media.MediaPlayerService.LocalBinder __this = global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService.LocalBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new local reference to the service, which Java owns after the call.
				return JNIEnv.ToLocalJniHandle (__this.Service);
			}
#pragma warning restore 0169

			// Metadata.xml XPath constructor reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService.LocalBinder']/constructor[@name='MediaPlayerService.LocalBinder' and count(parameter)=1 and parameter[1][@type='co.pririnor.library.media.MediaPlayerService']]"
			[Register (".ctor", "(Lco/pririnor/library/media/MediaPlayerService;)V", "")]
			public unsafe LocalBinder (global::CO.Pririnor.Library.Media.MediaPlayerService __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{

				// The Java constructor takes the enclosing service, so the signature is built from
				// the declaring type. For LocalBinder itself, DeclaringType is MediaPlayerService,
				// which gives "(Lco/pririnor/library/media/MediaPlayerService;)V", matching the
				// Register attribute.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

				// A Java binder already attached to this wrapper needs no second construction.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// __self becomes the single constructor argument; a null service is passed to
					// Java as a null reference.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
				}
			}

			public virtual unsafe global::CO.Pririnor.Library.Media.MediaPlayerService Service {
				// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService.LocalBinder']/method[@name='getService' and count(parameter)=0]"
				[Register ("getService", "()Lco/pririnor/library/media/MediaPlayerService;", "GetGetServiceHandler")]
				get {
					// Each read calls Java getService() and adopts the returned local reference
					// into a MediaPlayerService wrapper.
					const string __id = "getService.()Lco/pririnor/library/media/MediaPlayerService;";
					try {
						return global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService$State']"
		[global::Android.Runtime.Register ("co/pririnor/library/media/MediaPlayerService$State", DoNotGenerateAcw = true)]
		public sealed class State : global::Java.Lang.Enum
		{

			/// <summary>
			/// Lookup table for the nested Java enum class, used by every static member below.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("co/pririnor/library/media/MediaPlayerService$State", typeof (State));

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
			/// Internal, so code outside this assembly cannot create State values; instances come
			/// from the static properties, ValueOf and Values.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService$State']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lco/pririnor/library/media/MediaPlayerService$State;", "")]
			public static unsafe global::CO.Pririnor.Library.Media.MediaPlayerService.State ValueOf (string name)
			{
				// Static JNI call on the enum class. Java's valueOf matches constant names
				// exactly, so "IDLE" succeeds while "Idle" throws IllegalArgumentException.
				const string __id = "valueOf.(Ljava/lang/String;)Lco/pririnor/library/media/MediaPlayerService$State;";
				// The local string reference is freed in finally whether or not valueOf throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService$State']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lco/pririnor/library/media/MediaPlayerService$State;", "")]
			public static unsafe global::CO.Pririnor.Library.Media.MediaPlayerService.State[] Values ()
			{
				// Calls Java values(), which returns the constants as a new Java array.
				const string __id = "values.()[Lco/pririnor/library/media/MediaPlayerService$State;";
				try {
					// JNIEnv.GetArray converts the returned Java array into a managed State[] and
					// takes over the local array reference; a new array is built on every call.
					return (global::CO.Pririnor.Library.Media.MediaPlayerService.State[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::CO.Pririnor.Library.Media.MediaPlayerService.State));
				} finally {
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService$State']/field[@name='IDLE']"
			[Register ("IDLE")]
			public static global::CO.Pririnor.Library.Media.MediaPlayerService.State Idle {
				get {
					// Each access reads the static field through JNI and adopts the returned local
					// reference; nothing is cached on the managed side.
					const string __id = "IDLE.Lco/pririnor/library/media/MediaPlayerService$State;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService.State> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService$State']/field[@name='PAUSED']"
			[Register ("PAUSED")]
			public static global::CO.Pririnor.Library.Media.MediaPlayerService.State Paused {
				get {
					// Same static-field read as Idle, keyed by the PAUSED field name and enum type
					// signature.
					const string __id = "PAUSED.Lco/pririnor/library/media/MediaPlayerService$State;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService.State> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService$State']/field[@name='PLAYING']"
			[Register ("PLAYING")]
			public static global::CO.Pririnor.Library.Media.MediaPlayerService.State Playing {
				get {
					// Same static-field read, keyed by the PLAYING field name.
					const string __id = "PLAYING.Lco/pririnor/library/media/MediaPlayerService$State;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService.State> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library.media']/class[@name='MediaPlayerService$State']/field[@name='STOPPED']"
			[Register ("STOPPED")]
			public static global::CO.Pririnor.Library.Media.MediaPlayerService.State Stopped {
				get {
					// Same static-field read, keyed by the STOPPED field name.
					const string __id = "STOPPED.Lco/pririnor/library/media/MediaPlayerService$State;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Media.MediaPlayerService.State> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

	}
}
