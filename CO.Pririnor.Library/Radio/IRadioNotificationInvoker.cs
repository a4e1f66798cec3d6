/*
 * Wraps a Java object implementing co/pririnor/library/radio/RadioNotification so managed code can
 * read its notification settings through JNI as an IRadioNotification. The constructor validates
 * the handle and keeps a global reference to the object's runtime class. Each getter looks up its
 * method ID on first use, caches it and calls it on Handle. The int getters return values straight
 * from CallIntMethod, while the string and RemoteViews getters convert the returned local
 * reference and take ownership of it. The static n_ methods, wrapped in delegates cached in static
 * fields, take raw JNI handles, find the managed peer and convert its values back into JNI
 * results.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Java.Interop;

namespace CO.Pririnor.Library.Radio {

	[Register ("co/pririnor/library/radio/RadioNotification", DoNotGenerateAcw=true)]
	internal class IRadioNotificationInvoker : Java.Lang.Object, IRadioNotification {

		/// <summary>
		/// Binding metadata keyed by the Java name RadioNotification. Validate checks incoming
		/// handles against the class handle it provides.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("co/pririnor/library/radio/RadioNotification", typeof (IRadioNotificationInvoker));

		/// <summary>
		/// Global reference to the concrete class of the wrapped object. Every GetMethodID call
		/// below resolves against it, and Dispose deletes it and sets it back to zero.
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

		public static IRadioNotification GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IRadioNotification> (handle, transfer);
		}

		/// <summary>
		/// Evaluated before the base constructor runs, so an object of the wrong Java type throws
		/// InvalidCastException and no peer is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "co.pririnor.library.radio.RadioNotification"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete means a repeated Dispose does not delete the same
		/// global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Converts the short-lived local class reference into a global one that lasts as long as
		/// this instance, then frees the local reference at once.
		/// </summary>
		public IRadioNotificationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getCancelViewResId;
		static Delegate GetGetCancelViewResIdHandler ()
		{
			if (cb_getCancelViewResId == null)
				cb_getCancelViewResId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCancelViewResId);
			return cb_getCancelViewResId;
		}

		/// <summary>
		/// The int from the managed peer goes back to Java unchanged; no handle conversion is
		/// needed for primitive results.
		/// </summary>
		static int n_GetCancelViewResId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CancelViewResId;
		}

		/// <summary>
		/// Zero means the method ID has not been looked up yet. The ID is cached per instance
		/// because it comes from this instance's class_ref.
		/// </summary>
		IntPtr id_getCancelViewResId;
		public int CancelViewResId {
			get {
				if (id_getCancelViewResId == IntPtr.Zero)
					id_getCancelViewResId = JNIEnv.GetMethodID (class_ref, "getCancelViewResId", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getCancelViewResId);
			}
		}

		static Delegate cb_getImageResId;
		static Delegate GetGetImageResIdHandler ()
		{
			if (cb_getImageResId == null)
				cb_getImageResId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageResId);
			return cb_getImageResId;
		}

		static int n_GetImageResId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImageResId;
		}

		IntPtr id_getImageResId;
		public int ImageResId {
			get {
				if (id_getImageResId == IntPtr.Zero)
					id_getImageResId = JNIEnv.GetMethodID (class_ref, "getImageResId", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getImageResId);
			}
		}

		static Delegate cb_getImageViewResId;
		static Delegate GetGetImageViewResIdHandler ()
		{
			if (cb_getImageViewResId == null)
				cb_getImageViewResId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetImageViewResId);
			return cb_getImageViewResId;
		}

		static int n_GetImageViewResId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ImageViewResId;
		}

		IntPtr id_getImageViewResId;
		public int ImageViewResId {
			get {
				if (id_getImageViewResId == IntPtr.Zero)
					id_getImageViewResId = JNIEnv.GetMethodID (class_ref, "getImageViewResId", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getImageViewResId);
			}
		}

		static Delegate cb_getNotificationChannel;
		static Delegate GetGetNotificationChannelHandler ()
		{
			if (cb_getNotificationChannel == null)
				cb_getNotificationChannel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationChannel);
			return cb_getNotificationChannel;
		}

		/// <summary>
		/// NewString creates a new local reference that becomes the Java return value, so it is not
		/// deleted here.
		/// </summary>
		static IntPtr n_GetNotificationChannel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.NotificationChannel);
		}

		IntPtr id_getNotificationChannel;
		public string NotificationChannel {
			get {
				if (id_getNotificationChannel == IntPtr.Zero)
					id_getNotificationChannel = JNIEnv.GetMethodID (class_ref, "getNotificationChannel", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to a Java string. TransferLocalRef
				// lets GetString release that reference after copying the text into a managed
				// string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNotificationChannel), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNotificationLayout;
		static Delegate GetGetNotificationLayoutHandler ()
		{
			if (cb_getNotificationLayout == null)
				cb_getNotificationLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNotificationLayout);
			return cb_getNotificationLayout;
		}

		static IntPtr n_GetNotificationLayout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a local reference to the layout's Java object as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.NotificationLayout);
		}

		IntPtr id_getNotificationLayout;
		public RemoteViews NotificationLayout {
			get {
				if (id_getNotificationLayout == IntPtr.Zero)
					id_getNotificationLayout = JNIEnv.GetMethodID (class_ref, "getNotificationLayout", "()Landroid/widget/RemoteViews;");
				// The local reference that Java returns is passed to GetObject with
				// TransferLocalRef, so the returned RemoteViews wrapper takes over the reference
				// instead of this getter releasing it.
				return Java.Lang.Object.GetObject<RemoteViews> (JNIEnv.CallObjectMethod (Handle, id_getNotificationLayout), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPauseResId;
		static Delegate GetGetPauseResIdHandler ()
		{
			if (cb_getPauseResId == null)
				cb_getPauseResId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPauseResId);
			return cb_getPauseResId;
		}

		static int n_GetPauseResId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Like the other resource-id callbacks, this returns the managed peer's int directly.
			return __this.PauseResId;
		}

		IntPtr id_getPauseResId;
		public int PauseResId {
			get {
				if (id_getPauseResId == IntPtr.Zero)
					id_getPauseResId = JNIEnv.GetMethodID (class_ref, "getPauseResId", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPauseResId);
			}
		}

		static Delegate cb_getPlayPauseViewResId;
		static Delegate GetGetPlayPauseViewResIdHandler ()
		{
			if (cb_getPlayPauseViewResId == null)
				cb_getPlayPauseViewResId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlayPauseViewResId);
			return cb_getPlayPauseViewResId;
		}

		static int n_GetPlayPauseViewResId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PlayPauseViewResId;
		}

		IntPtr id_getPlayPauseViewResId;
		public int PlayPauseViewResId {
			get {
				if (id_getPlayPauseViewResId == IntPtr.Zero)
					id_getPlayPauseViewResId = JNIEnv.GetMethodID (class_ref, "getPlayPauseViewResId", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPlayPauseViewResId);
			}
		}

		static Delegate cb_getPlayResId;
		static Delegate GetGetPlayResIdHandler ()
		{
			if (cb_getPlayResId == null)
				cb_getPlayResId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlayResId);
			return cb_getPlayResId;
		}

		static int n_GetPlayResId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PlayResId;
		}

		IntPtr id_getPlayResId;
		public int PlayResId {
			get {
				if (id_getPlayResId == IntPtr.Zero)
					id_getPlayResId = JNIEnv.GetMethodID (class_ref, "getPlayResId", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPlayResId);
			}
		}

		static Delegate cb_getTitle;
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed title is copied into a new Java string, and its local reference is
			// returned to the caller.
			return JNIEnv.NewString (__this.Title);
		}

		IntPtr id_getTitle;
		public string Title {
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				// Converts the result in the same way as NotificationChannel: the returned local
				// reference is consumed by GetString through TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTitleViewResId;
		static Delegate GetGetTitleViewResIdHandler ()
		{
			if (cb_getTitleViewResId == null)
				cb_getTitleViewResId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTitleViewResId);
			return cb_getTitleViewResId;
		}

		static int n_GetTitleViewResId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<IRadioNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TitleViewResId;
		}

		IntPtr id_getTitleViewResId;
		public int TitleViewResId {
			get {
				if (id_getTitleViewResId == IntPtr.Zero)
					id_getTitleViewResId = JNIEnv.GetMethodID (class_ref, "getTitleViewResId", "()I");
				// The ID is looked up through class_ref on the first read and reused afterwards,
				// and the int result is returned as is.
				return JNIEnv.CallIntMethod (Handle, id_getTitleViewResId);
			}
		}
	}
}
