/*
 * Wraps any Java object whose class implements com/ixdaria/sync/SyncManager so managed code can
 * call it as ISyncManager, and routes Java calls on managed implementations back to managed
 * methods. The constructor checks the handle against the interface, then keeps a global reference
 * to the object's concrete class. Each instance method uses that reference to look up its JNI
 * method ID on first call and cache it. For each interface method, a static handler getter builds
 * a native-callable delegate once, and an n_ method finds the managed ISyncManager for the Java
 * this pointer and calls the same method on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Sync {
	public partial interface ISyncManager {}

	/// <summary>
	/// Wraps a Java object that implements com/ixdaria/sync/SyncManager, so managed code can call it
	/// through ISyncManager.
	/// </summary>
	[Register("com/ixdaria/sync/SyncManager", DoNotGenerateAcw = true)]
	internal class ISyncManagerInvoker : Java.Lang.Object, ISyncManager, IJavaObject, IDisposable {
		/// <summary>
		/// Keyed to the interface name. Here its class reference is used only by the instance check
		/// in Validate.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers("com/ixdaria/sync/SyncManager", typeof(ISyncManagerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class, not the interface. Method IDs
		/// are looked up on it, and Dispose releases it.
		/// </summary>
		private IntPtr class_ref;

		/// <summary>
		/// The cb_ fields are static and shared by all instances. The id_ fields are per instance
		/// because each is looked up on that object's own class.
		/// </summary>
		private static Delegate cb_cancelAll;
		private IntPtr id_cancelAll;
		private static Delegate cb_fetchApplicationChannels;
		private IntPtr id_fetchApplicationChannels;
		private static Delegate cb_syncAll;
		private IntPtr id_syncAll;
		private static Delegate cb_syncDeviceInfo;
		private IntPtr id_syncDeviceInfo;
		private static Delegate cb_syncGcmToken;
		private IntPtr id_syncGcmToken;
		private static Delegate cb_syncPushNotificationReports;
		private IntPtr id_syncPushNotificationReports;
		private static Delegate cb_syncSubscribedChannels;
		private IntPtr id_syncSubscribedChannels;
		private static Delegate cb_syncTags;
		private IntPtr id_syncTags;

		private static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class of the wrapped object rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw handle into an ISyncManager; transfer decides whether the result takes over
		/// the handle.
		/// </summary>
		public static ISyncManager GetObject(IntPtr handle, JniHandleOwnership transfer) {
			return Java.Lang.Object.GetObject<ISyncManager>(handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose class does not implement SyncManager
		/// throws InvalidCastException, naming its class, before any wrapper takes ownership.
		/// </summary>
		private static IntPtr Validate(IntPtr handle) {
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance(handle), "com.ixdaria.sync.SyncManager"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so a second Dispose finds
		/// IntPtr.Zero and skips the delete. The base then releases the object handle.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		public ISyncManagerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer) {
			// GetObjectClass returns a local reference. It is promoted to a global reference so it
			// stays valid across later calls and threads, and then the local reference is deleted.
			IntPtr localClass = JNIEnv.GetObjectClass(Handle);
			class_ref = JNIEnv.NewGlobalRef(localClass);
			JNIEnv.DeleteLocalRef(localClass);
		}

		/// <summary>
		/// Named in the Register attribute on ISyncManager.CancelAll. The delegate is cached in the
		/// static field so it is built once and not collected.
		/// </summary>
		private static Delegate GetCancelAllHandler() {
			if (cb_cancelAll == null)
				cb_cancelAll = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_CancelAll));
			return cb_cancelAll;
		}

		/// <summary>
		/// DoNotTransfer because native__this belongs to the Java caller. The interface call
		/// dispatches to whatever managed object implements ISyncManager.
		/// </summary>
		private static void n_CancelAll(IntPtr jnienv, IntPtr native__this) {
			var manager = Java.Lang.Object.GetObject<ISyncManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			manager.CancelAll();
		}

		/// <summary>
		/// The method ID is looked up on class_ref at first call and reused afterwards. The same
		/// handler, native entry and call pattern repeats for every method below.
		/// </summary>
		public void CancelAll() {
			if (id_cancelAll == IntPtr.Zero)
				id_cancelAll = JNIEnv.GetMethodID(class_ref, "cancelAll", "()V");
			JNIEnv.CallVoidMethod(Handle, id_cancelAll);
		}

		private static Delegate GetFetchApplicationChannelsHandler() {
			if (cb_fetchApplicationChannels == null)
				cb_fetchApplicationChannels = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_FetchApplicationChannels));
			return cb_fetchApplicationChannels;
		}

		private static void n_FetchApplicationChannels(IntPtr jnienv, IntPtr native__this) {
			var manager = Java.Lang.Object.GetObject<ISyncManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			manager.FetchApplicationChannels();
		}

		public void FetchApplicationChannels() {
			if (id_fetchApplicationChannels == IntPtr.Zero)
				id_fetchApplicationChannels = JNIEnv.GetMethodID(class_ref, "fetchApplicationChannels", "()V");
			// Calls Java fetchApplicationChannels on the wrapped object with no arguments,
			// matching the ()V signature used in the lookup.
			JNIEnv.CallVoidMethod(Handle, id_fetchApplicationChannels);
		}

		private static Delegate GetSyncAllHandler() {
			if (cb_syncAll == null)
				cb_syncAll = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SyncAll));
			return cb_syncAll;
		}

		private static void n_SyncAll(IntPtr jnienv, IntPtr native__this) {
			var manager = Java.Lang.Object.GetObject<ISyncManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			manager.SyncAll();
		}

		public void SyncAll() {
			if (id_syncAll == IntPtr.Zero)
				id_syncAll = JNIEnv.GetMethodID(class_ref, "syncAll", "()V");
			// An id of IntPtr.Zero means not yet looked up. Each instance performs its own lookup
			// once, even when several wrap objects of the same class.
			JNIEnv.CallVoidMethod(Handle, id_syncAll);
		}

		private static Delegate GetSyncDeviceInfoHandler() {
			if (cb_syncDeviceInfo == null)
				cb_syncDeviceInfo = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SyncDeviceInfo));
			return cb_syncDeviceInfo;
		}

		private static void n_SyncDeviceInfo(IntPtr jnienv, IntPtr native__this) {
			var manager = Java.Lang.Object.GetObject<ISyncManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			manager.SyncDeviceInfo();
		}

		public void SyncDeviceInfo() {
			if (id_syncDeviceInfo == IntPtr.Zero)
				id_syncDeviceInfo = JNIEnv.GetMethodID(class_ref, "syncDeviceInfo", "()V");
			JNIEnv.CallVoidMethod(Handle, id_syncDeviceInfo);
		}

		private static Delegate GetSyncGcmTokenHandler() {
			if (cb_syncGcmToken == null)
				cb_syncGcmToken = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SyncGcmToken));
			return cb_syncGcmToken;
		}

		private static void n_SyncGcmToken(IntPtr jnienv, IntPtr native__this) {
			var manager = Java.Lang.Object.GetObject<ISyncManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			manager.SyncGcmToken();
		}

		public void SyncGcmToken() {
			if (id_syncGcmToken == IntPtr.Zero)
				id_syncGcmToken = JNIEnv.GetMethodID(class_ref, "syncGcmToken", "()V");
			// Java exceptions thrown by syncGcmToken surface through CallVoidMethod into the
			// managed caller.
			JNIEnv.CallVoidMethod(Handle, id_syncGcmToken);
		}

		private static Delegate GetSyncPushNotificationReportsHandler() {
			if (cb_syncPushNotificationReports == null)
				cb_syncPushNotificationReports = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SyncPushNotificationReports));
			return cb_syncPushNotificationReports;
		}

		private static void n_SyncPushNotificationReports(IntPtr jnienv, IntPtr native__this) {
			var manager = Java.Lang.Object.GetObject<ISyncManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			manager.SyncPushNotificationReports();
		}

		public void SyncPushNotificationReports() {
			if (id_syncPushNotificationReports == IntPtr.Zero)
				id_syncPushNotificationReports = JNIEnv.GetMethodID(class_ref, "syncPushNotificationReports", "()V");
			JNIEnv.CallVoidMethod(Handle, id_syncPushNotificationReports);
		}

		private static Delegate GetSyncSubscribedChannelsHandler() {
			if (cb_syncSubscribedChannels == null)
				cb_syncSubscribedChannels = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SyncSubscribedChannels));
			return cb_syncSubscribedChannels;
		}

		private static void n_SyncSubscribedChannels(IntPtr jnienv, IntPtr native__this) {
			var manager = Java.Lang.Object.GetObject<ISyncManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			manager.SyncSubscribedChannels();
		}

		public void SyncSubscribedChannels() {
			if (id_syncSubscribedChannels == IntPtr.Zero)
				id_syncSubscribedChannels = JNIEnv.GetMethodID(class_ref, "syncSubscribedChannels", "()V");
			// Uses the same cached-ID pattern, so the method name and ()V signature in GetMethodID
			// must match the Java declaration or the lookup fails.
			JNIEnv.CallVoidMethod(Handle, id_syncSubscribedChannels);
		}

		private static Delegate GetSyncTagsHandler() {
			if (cb_syncTags == null)
				cb_syncTags = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SyncTags));
			return cb_syncTags;
		}

		private static void n_SyncTags(IntPtr jnienv, IntPtr native__this) {
			var manager = Java.Lang.Object.GetObject<ISyncManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			manager.SyncTags();
		}

		public void SyncTags() {
			if (id_syncTags == IntPtr.Zero)
				id_syncTags = JNIEnv.GetMethodID(class_ref, "syncTags", "()V");
			// Last method in the sequence: it looks up syncTags on the concrete class and calls it
			// with no arguments.
			JNIEnv.CallVoidMethod(Handle, id_syncTags);
		}
	}
}
