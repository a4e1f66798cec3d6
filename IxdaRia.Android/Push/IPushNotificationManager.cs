using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Lang;
using IxdaRia.Android.Models;
using IxdaRia.Android.Push;
using String = System.String;

namespace IxdaRia.Android.Push
{
	/// <summary>
	/// Implements the manager class for Push Notifications
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/push/PushNotificationManager", DoNotGenerateAcw=true)]
	public partial interface IPushNotificationManager : global::Android.Runtime.IJavaObject, global::System.IDisposable {
		/// <summary>
		/// The GCM token used to identify this device for push notifications.
		/// 
		/// Returns:
		///      The GCM Token String
		/// </summary>
		/// <remarks>
		/// Read-only: the interface registers only a getter, "getGcmToken", with JNI signature
		/// "()Ljava/lang/String;". The Java side holds the token, and this binding has no setter.
		/// Adding a setter here needs a matching Java method, or the JNI lookup fails at run time.
		/// </remarks>
		/// <since version="1" />
		unsafe global::System.String GcmToken {
			[global::Android.Runtime.Register ("getGcmToken", "()Ljava/lang/String;", "GetGetGcmTokenHandler", ApiSince=1)]
			get;
		}

		/// <summary>
		/// Returns whether push notifications are currently enabled on this device.
		/// 
		/// Returns:
		///      true if push notifications are enabled
		/// </summary>
		/// <remarks>
		/// Only "isPushNotificationsEnabled" is bound, with return signature "Z", so this is a Java
		/// boolean mapped to a C# bool. To change the state, call
		/// EnablePushNotificationsWithProjectId or DisablePushNotifications, not a setter.
		/// </remarks>
		/// <since version="1" />
		bool IsPushNotificationsEnabled {
			[global::Android.Runtime.Register ("isPushNotificationsEnabled", "()Z", "GetIsPushNotificationsEnabledHandler", ApiSince=1)]
			get;
		}

		/// <summary>
		/// Gets or sets the id of the last status bar notification set after a push notification was shown on the device.
		/// 
		/// Returns:
		///          the id of the status bar notification last displayed on this device.
		/// Parameters:
		///          statusBarIcon
		///          the id of the status bar notification last displayed after a push notification.
		/// </summary>
		/// <remarks>
		/// This is the only property here with both a getter and a setter. Each accessor carries
		/// its own Register attribute: "getStatusBarIcon" returns "I" and "setStatusBarIcon" takes
		/// "I". Both bind to a Java int, so the value must fit in 32 bits. Renaming one accessor
		/// without the other breaks only that half of the binding.
		/// </remarks>
		/// <since version="1" />
		unsafe int StatusBarIcon {
			[global::Android.Runtime.Register ("getStatusBarIcon", "()I", "GetGetStatusBarIconHandler", ApiSince=1)]
			get;
			// The setter's handler name "GetSetStatusBarIcon_IHandler" encodes the int parameter.
			// It must match a method on the invoker type named in the Register attribute, or the
			// managed override cannot be connected to Java.
			[global::Android.Runtime.Register ("setStatusBarIcon", "(I)V", "GetSetStatusBarIcon_IHandler", ApiSince=1)]
			set;
		}

		/// <summary>
		/// Returns the most up to date count of all the unopened push notifications.
		/// 
		/// Returns:
		///      the count of all the unopened push notifications
		/// </summary>
		/// <remarks>
		/// Read-only int count bound to "getUnopenedCount" with signature "()I". MarkAsOpened,
		/// RemovePushNotification and RemoveAllPushNotifications are the members here that act on
		/// opened and stored notifications. This interface does not show how the Java side computes
		/// the count.
		/// </remarks>
		/// <since version="1" />
		int UnopenedCount {
			[global::Android.Runtime.Register ("getUnopenedCount", "()I", "GetGetUnopenedCountHandler", ApiSince=1)]
			get;
		}

		/// <summary>
		/// Adds a notification listener to be invoked whenever a new push notification is received.
		/// 
		/// Parameters:
		///          listener
		///          the PushNotificationListener implementation to be invoked
		/// </summary>
		/// <since version="1" />
		unsafe void AddPushNotificationListener (global::IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListener p0);

		/// <summary>
		/// Disables push notifications for this device.
		/// 
		/// This operation also has the effect of unregistering from Google Cloud Messaging.
		/// </summary>
		/// <since version="1" />
		void DisablePushNotifications ();

		/// <summary>
		/// Disables push notifications for this device.
		/// 
		/// This operation also has the effect of unregistering from Google Cloud Messaging.
		/// 
		/// Parameters:
		///          callback
		///          the callback to be called when the operation is complete
		/// </summary>
		/// <since version="1" />
		unsafe void DisablePushNotifications (global::IxdaRia.Android.ICallback p0);

		/// <summary>
		/// Enables push notifications using the default project id.
		/// 
		/// If push notifications are already enabled, the default project ID will be used.
		/// </summary>
		/// <since version="1" />
		void EnablePushNotificationsWithProjectId ();

		/// <summary>
		/// Enables push notifications using the default project id.
		/// 
		/// If push notifications are already enabled, the default project ID will be used.
		/// Parameters:
		///          callback
		///          the callback to be called when the operation is complete
		/// </summary>
		/// <since version="1" />
		unsafe void EnablePushNotificationsWithProjectId (global::IxdaRia.Android.ICallback p0);

		/// <summary>
		/// Registers the device for push notifications with the registered sender id.
		/// 
		/// Once successfully registered, the device is then registered with the platform.
		/// 
		/// Parameters:
		///          senderId
		///          the sender id used to register with Google Cloud Messaging.
		/// </summary>
		/// <since version="1" />
		unsafe void EnablePushNotificationsWithProjectId (string p0);

		/// <summary>
		/// Registers the device for push notifications with the registered sender id.
		/// 
		/// Once successfully registered, the device is then registered with the platform.
		/// 
		/// Parameters:
		///          senderId
		///          the sender id used to register with Google Cloud Messaging.
		/// 
		///          callback
		///          the callback to be called when the operation is complete
		/// </summary>
		/// <since version="1" />
		unsafe void EnablePushNotificationsWithProjectId (string p0, global::IxdaRia.Android.ICallback p1);

		/// <summary>
		/// Fetches the push notification identified by the provided id.
		/// 
		/// Parameters:
		///          id
		///          the unique identifier for the message
		/// 
		/// Returns:
		///      the matching PushNotification, if it exists; otherwise null
		/// </summary>
		/// <since version="1" />
		unsafe global::IxdaRia.Android.Models.IPushNotification GetPushNotificationById (long p0);

		/// <summary>
		/// Fetches set of push notifications within the provided range from the SQLite database handling the storage and retrieval of push notifications.
		/// 
		/// Parameters:
		///          offset
		///          how many rows to skip before fetching the batch of results
		/// 
		///          limit
		///          the maximum number of results to include in the batch
		/// </summary>
		/// <since version="1" />
		unsafe void GetPushNotificationsByRange (int p0, int p1, global::IxdaRia.Android.IResultCallback p2);

		/// <summary>
		/// Same as getPushNotificationById(), but doesn't return a fully populated object.
		/// 
		/// Parameters:
		///          pushNotificationId
		///          the unique identifier for the message
		/// 
		/// Returns:
		///      the matching push notification content as it was received, if it exists; otherwise null
		/// </summary>
		/// <since version="1" />
		unsafe string GetRawPushNotificationContent (long p0);

		/// <summary>
		/// Returns a PushNotificationPayload object matching the provided push notification id. This method exposes the exact payload as it was sent from the platform, without any class inflation or conversions performed on the data.
		/// 
		/// Parameters:
		///          pushNotificationId
		///          the unique identifier for the message
		/// 
		/// Returns:
		///      the matching PushNotificationPayload, if it exists; otherwise null
		/// </summary>
		/// <since version="1" />
		unsafe global::IxdaRia.Android.Models.PushNotificationPayload GetRawPushNotificationPayload (long p0);

		/// <summary>
		/// Queries the registered icons for a match by the provided name.
		/// 
		/// Parameters:
		///          iconName
		///          the name of the icon to retrieve
		/// 
		/// Returns:
		///      true if the icon file exists on the file system
		/// </summary>
		/// <since version="1" />
		unsafe bool HasIconResource (string p0);

		/// <summary>
		/// Queries the registered sounds for a match by the provided name.
		/// 
		/// Parameters:
		///          soundName
		///          the name of the sound to retrieve
		/// 
		/// Returns:
		///      true if the sound file exists on the file system
		/// </summary>
		/// <since version="1" />
		unsafe bool HasSoundResource (string p0);

		/// <summary>
		/// Marks the push notification as "opened" on this device. Decrements the unopenedCount property in NotificationManager by 1.
		/// 
		/// Parameters:
		///          pushNotificationId
		///          the unique identifier for the message.
		/// </summary>
		/// <since version="1" />
		unsafe void MarkAsOpened (long p0);

		/// <summary>
		/// Registers a drawable resource for later use in loading an icon bitmap for a notification.
		/// 
		/// Several metadata values are extracted from the drawable image file and then used to generate a compressed version of the image for utilization in a notification.
		/// 
		/// Parameters:
		///          iconName
		///          a human readable label to reference the resource int by
		/// 
		///          resource
		///          the drawable id of the image the resource will point to on the filesystem
		/// </summary>
		/// <since version="1" />
		unsafe void RegisterIconResource (string p0, int p1);

		/// <summary>
		/// Registers a partial sound file name for later lookup by name/id.
		/// 
		/// Parameters:
		///          soundName
		///          a human readable label to reference the resource int by
		/// 
		///          resource
		///          the drawable id of the sound the resource will point to on the filesystem
		/// </summary>
		/// <since version="1" />
		unsafe void RegisterSoundResource (string p0, int p1);

		/// <summary>
		/// Permanently deletes all stored push notifications on the device.
		///  This includes unopened, opened, and processed push notifications.
		/// 
		/// Does not remove any resources registered via (registerSoundFile or registerIconFile).
		/// </summary>
		/// <since version="1" />
		void RemoveAllPushNotifications ();

		/// <summary>
		/// Permanently deletes a push notification.
		/// 
		/// Parameters:
		///          pushNotificationId
		///          the PushNotification id
		/// </summary>
		/// <since version="1" />
		unsafe void RemovePushNotification (long p0);

		/// <summary>
		/// Removes the specified push notification listener.
		/// 
		/// Parameters:
		///          listener
		///          the PushNotificationListener implementation to remove
		/// </summary>
		/// <since version="1" />
		unsafe void RemovePushNotificationListener (global::IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListener p0);

		/// <summary>
		/// Clears out all registered icon resources.
		/// </summary>
		/// <since version="1" />
		void UnregisterAllIconResources ();

		/// <summary>
		/// Clears out all registered sound resources.
		/// </summary>
		/// <since version="1" />
		void UnregisterAllSoundResources ();

		/// <summary>
		/// Removes an icon path from the registered icons.
		/// 
		/// Parameters:
		///          iconName
		///          the name of the icon resource to unregister
		/// </summary>
		/// <since version="1" />
		unsafe void UnregisterIconResource (string p0);

		/// <summary>
		/// Removes a sound path from the registered sounds.
		/// 
		/// Parameters:
		///          soundName
		///          the name of the sound resource to unregister
		/// </summary>
		/// <since version="1" />
		unsafe void UnregisterSoundResource (string p0);

	}

	[global::Android.Runtime.Register ("com/ixdaria/push/PushNotificationManager", DoNotGenerateAcw=true)]
	internal class IPushNotificationManagerInvoker : global::Java.Lang.Object, IPushNotificationManager {

		/// <summary>
		/// Member lookups for this binding are keyed on the Java name
		/// "com/ixdaria/push/PushNotificationManager". The string must match the name in the
		/// Register attribute, or JNI lookups will not resolve.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/ixdaria/push/PushNotificationManager", typeof (IPushNotificationManagerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the per-instance class_ref rather than the interface class, so member resolution
		/// follows the concrete Java implementation behind this handle.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface. Every
		/// method ID below is resolved against it, so it must stay valid for as long as those IDs
		/// are used. It is released only in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IPushNotificationManager? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPushNotificationManager> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes ownership of the handle. A Java object of the
		/// wrong type is rejected with InvalidCastException instead of being wrapped and failing
		/// later at the first method call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// java_class_ref is the interface's own class, so any Java object implementing
			// PushNotificationManager passes. The message names both the actual class and the
			// expected one.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.push.PushNotificationManager"));
			return handle;
		}

		/// <summary>
		/// The global class reference is released before the base dispose and then zeroed. A second
		/// Dispose call therefore sees IntPtr.Zero and does not delete the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so the type check happens before the
		/// handle is stored or ownership is transferred.
		/// </summary>
		public IPushNotificationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// frame. It is promoted to a global reference so it can be used across calls and
			// threads. The local one is then deleted so it does not occupy a slot in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		// string getGcmToken ()
		static Delegate? cb_getGcmToken;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the marshalling delegate the Java side binds to getGcmToken. It is cached
		/// in a static field so the delegate is created once per process and stays reachable, which
		/// keeps it from being collected while native code can still call it. The same pattern
		/// applies to every Get...Handler method below.
		/// </summary>
		static Delegate GetGetGcmTokenHandler ()
		{
			if (cb_getGcmToken is null)
				cb_getGcmToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGcmToken);
			return cb_getGcmToken;
		}

		/// <summary>
		/// Entry point for calls made from Java into a managed implementation. DoNotTransfer is
		/// used because the this-handle belongs to the calling JNI frame and must not be freed
		/// here. The returned string becomes a new local reference that the Java caller owns.
		/// </summary>
		static IntPtr n_GetGcmToken (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GcmToken);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance because they are looked up against this instance's
		/// class_ref. Zero means "not yet looked up". The first call pays for GetMethodID and later
		/// calls reuse the ID. Every id_ field below follows the same rule.
		/// </summary>
		IntPtr id_getGcmToken;
		public unsafe string? GcmToken {
			get {
				if (id_getGcmToken == IntPtr.Zero)
					id_getGcmToken = JNIEnv.GetMethodID (class_ref, "getGcmToken", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString take over the local reference returned by the
				// call and release it after copying the characters. Without it, each read of the
				// token would leave one local reference behind.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGcmToken), JniHandleOwnership.TransferLocalRef);
			}
		}

		// boolean isPushNotificationsEnabled ()
		static Delegate? cb_isPushNotificationsEnabled;
#pragma warning disable 0169
		static Delegate GetIsPushNotificationsEnabledHandler ()
		{
			if (cb_isPushNotificationsEnabled is null)
				cb_isPushNotificationsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPushNotificationsEnabled);
			return cb_isPushNotificationsEnabled;
		}

		/// <summary>
		/// Called from Java. The result is passed back as a JNI boolean with no object references
		/// to manage.
		/// </summary>
		static bool n_IsPushNotificationsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsPushNotificationsEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isPushNotificationsEnabled;
		public bool IsPushNotificationsEnabled {
			get {
				if (id_isPushNotificationsEnabled == IntPtr.Zero)
					id_isPushNotificationsEnabled = JNIEnv.GetMethodID (class_ref, "isPushNotificationsEnabled", "()Z");
				// Primitive return values need no reference cleanup, unlike the string and object
				// getters.
				return JNIEnv.CallBooleanMethod (Handle, id_isPushNotificationsEnabled);
			}
		}

		// int getStatusBarIcon ()
		static Delegate? cb_getStatusBarIcon;
#pragma warning disable 0169
		static Delegate GetGetStatusBarIconHandler ()
		{
			if (cb_getStatusBarIcon is null)
				cb_getStatusBarIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusBarIcon);
			return cb_getStatusBarIcon;
		}

		static int n_GetStatusBarIcon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StatusBarIcon;
		}
#pragma warning restore 0169

		// void setStatusBarIcon (int statusBarIcon)
		static Delegate? cb_setStatusBarIcon_I;
#pragma warning disable 0169
		static Delegate GetSetStatusBarIcon_IHandler ()
		{
			if (cb_setStatusBarIcon_I is null)
				cb_setStatusBarIcon_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStatusBarIcon_I);
			return cb_setStatusBarIcon_I;
		}

		/// <summary>
		/// Called from Java with the new status bar value. The int is forwarded unchanged to the
		/// managed implementation's setter.
		/// </summary>
		static void n_SetStatusBarIcon_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StatusBarIcon = p0;
		}
#pragma warning restore 0169

		IntPtr id_getStatusBarIcon;
		IntPtr id_setStatusBarIcon_I;
		public unsafe int StatusBarIcon {
			get {
				if (id_getStatusBarIcon == IntPtr.Zero)
					id_getStatusBarIcon = JNIEnv.GetMethodID (class_ref, "getStatusBarIcon", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getStatusBarIcon);
			}
			// The setter passes its single int argument through a one-element stackalloc array.
			// The array lives only until the setter returns, which is long enough because
			// CallVoidMethod is synchronous.
			set {
				if (id_setStatusBarIcon_I == IntPtr.Zero)
					id_setStatusBarIcon_I = JNIEnv.GetMethodID (class_ref, "setStatusBarIcon", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setStatusBarIcon_I, __args);
			}
		}

		// int getUnopenedCount ()
		static Delegate? cb_getUnopenedCount;
#pragma warning disable 0169
		static Delegate GetGetUnopenedCountHandler ()
		{
			if (cb_getUnopenedCount is null)
				cb_getUnopenedCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnopenedCount);
			return cb_getUnopenedCount;
		}

		/// <summary>
		/// Called from Java. The count comes straight from the managed implementation. Per the
		/// interface docs, MarkAsOpened lowers this count by one.
		/// </summary>
		static int n_GetUnopenedCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UnopenedCount;
		}
#pragma warning restore 0169

		IntPtr id_getUnopenedCount;
		public int UnopenedCount {
			get {
				if (id_getUnopenedCount == IntPtr.Zero)
					id_getUnopenedCount = JNIEnv.GetMethodID (class_ref, "getUnopenedCount", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getUnopenedCount);
			}
		}

		// void addPushNotificationListener (com.ixdaria.push.PushNotificationManager.PushNotificationListener p0)
		static Delegate? cb_addPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_;
#pragma warning disable 0169
		static Delegate GetAddPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_Handler ()
		{
			if (cb_addPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ is null)
				cb_addPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_);
			return cb_addPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_;
		}

		/// <summary>
		/// The listener handle is wrapped with DoNotTransfer because the reference still belongs to
		/// the Java caller. A null handle reaches the managed method as a null listener.
		/// </summary>
		static void n_AddPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<IPushNotificationManagerPushNotificationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddPushNotificationListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_addPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_;
		/// <summary>
		/// The listener is cast to Java.Lang.Object to reach its JNI handle. A managed
		/// implementation that does not derive from Java.Lang.Object throws InvalidCastException
		/// here. A null listener is sent to Java as a null reference. The same rule applies to
		/// every callback and listener argument below.
		/// </summary>
		public unsafe void AddPushNotificationListener (global::IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListener? p0)
		{
			if (id_addPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ == IntPtr.Zero)
				id_addPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ = JNIEnv.GetMethodID (class_ref, "addPushNotificationListener", "(Lcom/ixdaria/push/PushNotificationManager$PushNotificationListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The handle is read from the managed peer, not copied. The listener object must stay
			// alive for the duration of the call, which the local variable p0 guarantees.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addPushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_, __args);
		}


		// void disablePushNotifications ()
		static Delegate? cb_disablePushNotifications;
#pragma warning disable 0169
		static Delegate GetDisablePushNotificationsHandler ()
		{
			if (cb_disablePushNotifications is null)
				cb_disablePushNotifications = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisablePushNotifications);
			return cb_disablePushNotifications;
		}

		/// <summary>
		/// Called from Java for the no-argument overload. Disabling also unregisters from Google
		/// Cloud Messaging according to the interface docs.
		/// </summary>
		static void n_DisablePushNotifications (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisablePushNotifications ();
		}
#pragma warning restore 0169

		IntPtr id_disablePushNotifications;
		/// <summary>
		/// No-argument overload. Completion is not reported back; use the callback overload to
		/// learn when the operation finishes.
		/// </summary>
		public void DisablePushNotifications ()
		{
			if (id_disablePushNotifications == IntPtr.Zero)
				id_disablePushNotifications = JNIEnv.GetMethodID (class_ref, "disablePushNotifications", "()V");
			JNIEnv.CallVoidMethod (Handle, id_disablePushNotifications);
		}

		// void disablePushNotifications (com.ixdaria.Callback p0)
		static Delegate? cb_disablePushNotifications_Lcom_ixdaria_Callback_;
#pragma warning disable 0169
		static Delegate GetDisablePushNotifications_Lcom_ixdaria_Callback_Handler ()
		{
			if (cb_disablePushNotifications_Lcom_ixdaria_Callback_ is null)
				cb_disablePushNotifications_Lcom_ixdaria_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DisablePushNotifications_Lcom_ixdaria_Callback_);
			return cb_disablePushNotifications_Lcom_ixdaria_Callback_;
		}

		/// <summary>
		/// The callback handle is borrowed from the Java caller (DoNotTransfer) and may be null.
		/// </summary>
		static void n_DisablePushNotifications_Lcom_ixdaria_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DisablePushNotifications (p0);
		}
#pragma warning restore 0169

		IntPtr id_disablePushNotifications_Lcom_ixdaria_Callback_;
		/// <summary>
		/// The JNI descriptor names com/ixdaria/Callback. The managed ICallback must map to that
		/// Java type for the handle passed here to be accepted.
		/// </summary>
		public unsafe void DisablePushNotifications (global::IxdaRia.Android.ICallback? p0)
		{
			if (id_disablePushNotifications_Lcom_ixdaria_Callback_ == IntPtr.Zero)
				id_disablePushNotifications_Lcom_ixdaria_Callback_ = JNIEnv.GetMethodID (class_ref, "disablePushNotifications", "(Lcom/ixdaria/Callback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_disablePushNotifications_Lcom_ixdaria_Callback_, __args);
		}


		// void enablePushNotificationsWithProjectId ()
		static Delegate? cb_enablePushNotificationsWithProjectId;
#pragma warning disable 0169
		static Delegate GetEnablePushNotificationsWithProjectIdHandler ()
		{
			if (cb_enablePushNotificationsWithProjectId is null)
				cb_enablePushNotificationsWithProjectId = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnablePushNotificationsWithProjectId);
			return cb_enablePushNotificationsWithProjectId;
		}

		static void n_EnablePushNotificationsWithProjectId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnablePushNotificationsWithProjectId ();
		}
#pragma warning restore 0169

		IntPtr id_enablePushNotificationsWithProjectId;
		/// <summary>
		/// Enables push with the default project id. The overloads differ only by JNI descriptor,
		/// so each caches its own method ID.
		/// </summary>
		public void EnablePushNotificationsWithProjectId ()
		{
			if (id_enablePushNotificationsWithProjectId == IntPtr.Zero)
				id_enablePushNotificationsWithProjectId = JNIEnv.GetMethodID (class_ref, "enablePushNotificationsWithProjectId", "()V");
			JNIEnv.CallVoidMethod (Handle, id_enablePushNotificationsWithProjectId);
		}

		// void enablePushNotificationsWithProjectId (com.ixdaria.Callback p0)
		static Delegate? cb_enablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_;
#pragma warning disable 0169
		static Delegate GetEnablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_Handler ()
		{
			if (cb_enablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_ is null)
				cb_enablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_);
			return cb_enablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_;
		}

		static void n_EnablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EnablePushNotificationsWithProjectId (p0);
		}
#pragma warning restore 0169

		IntPtr id_enablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_;
		/// <summary>
		/// Same operation as the parameterless overload, with completion reported to the callback.
		/// A null callback is passed through as a Java null.
		/// </summary>
		public unsafe void EnablePushNotificationsWithProjectId (global::IxdaRia.Android.ICallback? p0)
		{
			if (id_enablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_ == IntPtr.Zero)
				id_enablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_ = JNIEnv.GetMethodID (class_ref, "enablePushNotificationsWithProjectId", "(Lcom/ixdaria/Callback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_enablePushNotificationsWithProjectId_Lcom_ixdaria_Callback_, __args);
		}


		// void enablePushNotificationsWithProjectId (java.lang.String p0)
		static Delegate? cb_enablePushNotificationsWithProjectId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetEnablePushNotificationsWithProjectId_Ljava_lang_String_Handler ()
		{
			if (cb_enablePushNotificationsWithProjectId_Ljava_lang_String_ is null)
				cb_enablePushNotificationsWithProjectId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_EnablePushNotificationsWithProjectId_Ljava_lang_String_);
			return cb_enablePushNotificationsWithProjectId_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is copied into a managed string without taking ownership of the
		/// JNI reference.
		/// </summary>
		static void n_EnablePushNotificationsWithProjectId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.EnablePushNotificationsWithProjectId (p0);
		}
#pragma warning restore 0169

		IntPtr id_enablePushNotificationsWithProjectId_Ljava_lang_String_;
		/// <summary>
		/// The sender id is converted to a new Java string local reference. It must stay alive
		/// across CallVoidMethod and is deleted right after, so repeated calls do not fill the
		/// local reference table.
		/// </summary>
		public unsafe void EnablePushNotificationsWithProjectId (string? p0)
		{
			if (id_enablePushNotificationsWithProjectId_Ljava_lang_String_ == IntPtr.Zero)
				id_enablePushNotificationsWithProjectId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "enablePushNotificationsWithProjectId", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_enablePushNotificationsWithProjectId_Ljava_lang_String_, __args);
			// Deleted only after the call returns. Deleting it earlier would hand Java a dangling
			// reference.
			JNIEnv.DeleteLocalRef (native_p0);
		}


		// void enablePushNotificationsWithProjectId (java.lang.String p0, com.ixdaria.Callback p1)
		static Delegate? cb_enablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_;
#pragma warning disable 0169
		static Delegate GetEnablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_Handler ()
		{
			if (cb_enablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_ is null)
				cb_enablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_EnablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_);
			return cb_enablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_;
		}

		static void n_EnablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string is borrowed from the Java caller; the callback handle is likewise
			// borrowed and may be null.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<ICallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.EnablePushNotificationsWithProjectId (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_enablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_;
		/// <summary>
		/// Argument order in the JValue array must match the descriptor
		/// "(Ljava/lang/String;Lcom/ixdaria/Callback;)V": sender id first, then callback.
		/// </summary>
		public unsafe void EnablePushNotificationsWithProjectId (string? p0, global::IxdaRia.Android.ICallback? p1)
		{
			if (id_enablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_ == IntPtr.Zero)
				id_enablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_ = JNIEnv.GetMethodID (class_ref, "enablePushNotificationsWithProjectId", "(Ljava/lang/String;Lcom/ixdaria/Callback;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_enablePushNotificationsWithProjectId_Ljava_lang_String_Lcom_ixdaria_Callback_, __args);
			// Only the string needs deleting. The callback handle belongs to its managed peer and
			// is not released here.
			JNIEnv.DeleteLocalRef (native_p0);
		}


		// com.ixdaria.models.PushNotification getPushNotificationById (long p0)
		static Delegate? cb_getPushNotificationById_J;
#pragma warning disable 0169
		static Delegate GetGetPushNotificationById_JHandler ()
		{
			if (cb_getPushNotificationById_J is null)
				cb_getPushNotificationById_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GetPushNotificationById_J);
			return cb_getPushNotificationById_J;
		}

		/// <summary>
		/// The managed result is converted to a local reference, which the Java caller receives and
		/// owns.
		/// </summary>
		static IntPtr n_GetPushNotificationById_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetPushNotificationById (p0));
		}
#pragma warning restore 0169

		IntPtr id_getPushNotificationById_J;
		/// <summary>
		/// The JNI descriptor returns com/ixdaria/models/PushNotification. Per the interface docs,
		/// an unknown id yields a Java null. The null-forgiving operator only silences the nullable
		/// warning, so callers still need to check for null.
		/// </summary>
		public unsafe global::IxdaRia.Android.Models.IPushNotification GetPushNotificationById (long p0)
		{
			if (id_getPushNotificationById_J == IntPtr.Zero)
				id_getPushNotificationById_J = JNIEnv.GetMethodID (class_ref, "getPushNotificationById", "(J)Lcom/ixdaria/models/PushNotification;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef hands the returned local reference to the wrapper, so no separate
			// delete is needed.
			return global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.IPushNotification> (JNIEnv.CallObjectMethod (Handle, id_getPushNotificationById_J, __args), JniHandleOwnership.TransferLocalRef)!;
		}


		// void getPushNotificationsByRange (int p0, int p1, com.ixdaria.ResultCallback p2)
		static Delegate? cb_getPushNotificationsByRange_IILcom_ixdaria_ResultCallback_;
#pragma warning disable 0169
		static Delegate GetGetPushNotificationsByRange_IILcom_ixdaria_ResultCallback_Handler ()
		{
			if (cb_getPushNotificationsByRange_IILcom_ixdaria_ResultCallback_ is null)
				cb_getPushNotificationsByRange_IILcom_ixdaria_ResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_GetPushNotificationsByRange_IILcom_ixdaria_ResultCallback_);
			return cb_getPushNotificationsByRange_IILcom_ixdaria_ResultCallback_;
		}

		/// <summary>
		/// Offset and limit arrive as plain ints. The result callback handle is borrowed from the
		/// Java caller.
		/// </summary>
		static void n_GetPushNotificationsByRange_IILcom_ixdaria_ResultCallback_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<IResultCallback> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.GetPushNotificationsByRange (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_getPushNotificationsByRange_IILcom_ixdaria_ResultCallback_;
		/// <summary>
		/// p0 is the number of rows to skip and p1 the maximum batch size. For example, 20 and 10
		/// request rows 21 to 30 of the stored notifications. Nothing is returned directly; results
		/// arrive through the callback.
		/// </summary>
		public unsafe void GetPushNotificationsByRange (int p0, int p1, global::IxdaRia.Android.IResultCallback? p2)
		{
			if (id_getPushNotificationsByRange_IILcom_ixdaria_ResultCallback_ == IntPtr.Zero)
				id_getPushNotificationsByRange_IILcom_ixdaria_ResultCallback_ = JNIEnv.GetMethodID (class_ref, "getPushNotificationsByRange", "(IILcom/ixdaria/ResultCallback;)V");
			// Three slots, in descriptor order "(IILcom/ixdaria/ResultCallback;)V": offset, limit,
			// callback.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_getPushNotificationsByRange_IILcom_ixdaria_ResultCallback_, __args);
		}


		// java.lang.String getRawPushNotificationContent (long p0)
		static Delegate? cb_getRawPushNotificationContent_J;
#pragma warning disable 0169
		static Delegate GetGetRawPushNotificationContent_JHandler ()
		{
			if (cb_getRawPushNotificationContent_J is null)
				cb_getRawPushNotificationContent_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GetRawPushNotificationContent_J);
			return cb_getRawPushNotificationContent_J;
		}

		/// <summary>
		/// The returned content is copied into a new Java string local reference for the Java
		/// caller. A managed null becomes a Java null.
		/// </summary>
		static IntPtr n_GetRawPushNotificationContent_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GetRawPushNotificationContent (p0));
		}
#pragma warning restore 0169

		IntPtr id_getRawPushNotificationContent_J;
		/// <summary>
		/// Returns the content as it was received, or null when no notification has that id. The
		/// returned local reference is consumed and released by GetString.
		/// </summary>
		public unsafe string? GetRawPushNotificationContent (long p0)
		{
			if (id_getRawPushNotificationContent_J == IntPtr.Zero)
				id_getRawPushNotificationContent_J = JNIEnv.GetMethodID (class_ref, "getRawPushNotificationContent", "(J)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRawPushNotificationContent_J, __args), JniHandleOwnership.TransferLocalRef);
		}


		// com.ixdaria.models.PushNotificationPayload getRawPushNotificationPayload (long p0)
		static Delegate? cb_getRawPushNotificationPayload_J;
#pragma warning disable 0169
		static Delegate GetGetRawPushNotificationPayload_JHandler ()
		{
			if (cb_getRawPushNotificationPayload_J is null)
				cb_getRawPushNotificationPayload_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GetRawPushNotificationPayload_J);
			return cb_getRawPushNotificationPayload_J;
		}

		/// <summary>
		/// The managed payload object is converted to a local reference owned by the Java caller.
		/// </summary>
		static IntPtr n_GetRawPushNotificationPayload_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetRawPushNotificationPayload (p0));
		}
#pragma warning restore 0169

		IntPtr id_getRawPushNotificationPayload_J;
		/// <summary>
		/// Declared nullable, matching the interface docs that an unknown id yields null.
		/// </summary>
		public unsafe global::IxdaRia.Android.Models.PushNotificationPayload? GetRawPushNotificationPayload (long p0)
		{
			if (id_getRawPushNotificationPayload_J == IntPtr.Zero)
				id_getRawPushNotificationPayload_J = JNIEnv.GetMethodID (class_ref, "getRawPushNotificationPayload", "(J)Lcom/ixdaria/models/PushNotificationPayload;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The payload wrapper takes ownership of the returned local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload> (JNIEnv.CallObjectMethod (Handle, id_getRawPushNotificationPayload_J, __args), JniHandleOwnership.TransferLocalRef);
		}


		// boolean hasIconResource (java.lang.String p0)
		static Delegate? cb_hasIconResource_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHasIconResource_Ljava_lang_String_Handler ()
		{
			if (cb_hasIconResource_Ljava_lang_String_ is null)
				cb_hasIconResource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasIconResource_Ljava_lang_String_);
			return cb_hasIconResource_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java. The icon name is copied out of the borrowed Java string before the
		/// lookup.
		/// </summary>
		static bool n_HasIconResource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasIconResource (p0);
		}
#pragma warning restore 0169

		IntPtr id_hasIconResource_Ljava_lang_String_;
		/// <summary>
		/// True only when the named icon has been registered and its file exists, per the interface
		/// docs.
		/// </summary>
		public unsafe bool HasIconResource (string? p0)
		{
			if (id_hasIconResource_Ljava_lang_String_ == IntPtr.Zero)
				id_hasIconResource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasIconResource", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result is held in a local so the argument string can be released before
			// returning. Returning directly from the call would skip DeleteLocalRef.
			bool __rm = JNIEnv.CallBooleanMethod (Handle, id_hasIconResource_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}


		// boolean hasSoundResource (java.lang.String p0)
		static Delegate? cb_hasSoundResource_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHasSoundResource_Ljava_lang_String_Handler ()
		{
			if (cb_hasSoundResource_Ljava_lang_String_ is null)
				cb_hasSoundResource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasSoundResource_Ljava_lang_String_);
			return cb_hasSoundResource_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java. The sound name is copied out of the borrowed Java string before the
		/// lookup.
		/// </summary>
		static bool n_HasSoundResource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasSoundResource (p0);
		}
#pragma warning restore 0169

		IntPtr id_hasSoundResource_Ljava_lang_String_;
		/// <summary>
		/// Mirrors HasIconResource for the sound registry.
		/// </summary>
		public unsafe bool HasSoundResource (string? p0)
		{
			if (id_hasSoundResource_Ljava_lang_String_ == IntPtr.Zero)
				id_hasSoundResource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasSoundResource", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// Kept in a local for the same reason as in HasIconResource: the string reference must
			// be deleted after the call and before the return.
			bool __rm = JNIEnv.CallBooleanMethod (Handle, id_hasSoundResource_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}


		// void markAsOpened (long p0)
		static Delegate? cb_markAsOpened_J;
#pragma warning disable 0169
		static Delegate GetMarkAsOpened_JHandler ()
		{
			if (cb_markAsOpened_J is null)
				cb_markAsOpened_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_MarkAsOpened_J);
			return cb_markAsOpened_J;
		}

		/// <summary>
		/// Called from Java with the notification id to mark as opened.
		/// </summary>
		static void n_MarkAsOpened_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkAsOpened (p0);
		}
#pragma warning restore 0169

		IntPtr id_markAsOpened_J;
		/// <summary>
		/// Per the interface docs, this decrements the unopened count by one.
		/// </summary>
		public unsafe void MarkAsOpened (long p0)
		{
			if (id_markAsOpened_J == IntPtr.Zero)
				id_markAsOpened_J = JNIEnv.GetMethodID (class_ref, "markAsOpened", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_markAsOpened_J, __args);
		}


		// void registerIconResource (java.lang.String p0, int p1)
		static Delegate? cb_registerIconResource_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetRegisterIconResource_Ljava_lang_String_IHandler ()
		{
			if (cb_registerIconResource_Ljava_lang_String_I is null)
				cb_registerIconResource_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RegisterIconResource_Ljava_lang_String_I);
			return cb_registerIconResource_Ljava_lang_String_I;
		}

		/// <summary>
		/// Called from Java. The name is copied from the borrowed string; the resource id is a
		/// plain int.
		/// </summary>
		static void n_RegisterIconResource_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterIconResource (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_registerIconResource_Ljava_lang_String_I;
		/// <summary>
		/// p1 is the drawable resource id that will be resolved later by the name p0.
		/// </summary>
		public unsafe void RegisterIconResource (string? p0, int p1)
		{
			if (id_registerIconResource_Ljava_lang_String_I == IntPtr.Zero)
				id_registerIconResource_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "registerIconResource", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Descriptor order "(Ljava/lang/String;I)V": name first, then resource id.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_registerIconResource_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}


		// void registerSoundResource (java.lang.String p0, int p1)
		static Delegate? cb_registerSoundResource_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetRegisterSoundResource_Ljava_lang_String_IHandler ()
		{
			if (cb_registerSoundResource_Ljava_lang_String_I is null)
				cb_registerSoundResource_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RegisterSoundResource_Ljava_lang_String_I);
			return cb_registerSoundResource_Ljava_lang_String_I;
		}

		static void n_RegisterSoundResource_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RegisterSoundResource (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_registerSoundResource_Ljava_lang_String_I;
		/// <summary>
		/// p1 is the resource id the sound name p0 will refer to. The arguments are marshalled the
		/// same way as in RegisterIconResource.
		/// </summary>
		public unsafe void RegisterSoundResource (string? p0, int p1)
		{
			if (id_registerSoundResource_Ljava_lang_String_I == IntPtr.Zero)
				id_registerSoundResource_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "registerSoundResource", "(Ljava/lang/String;I)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_registerSoundResource_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}


		// void removeAllPushNotifications ()
		static Delegate? cb_removeAllPushNotifications;
#pragma warning disable 0169
		static Delegate GetRemoveAllPushNotificationsHandler ()
		{
			if (cb_removeAllPushNotifications is null)
				cb_removeAllPushNotifications = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveAllPushNotifications);
			return cb_removeAllPushNotifications;
		}

		/// <summary>
		/// Called from Java to delete every stored notification.
		/// </summary>
		static void n_RemoveAllPushNotifications (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAllPushNotifications ();
		}
#pragma warning restore 0169

		IntPtr id_removeAllPushNotifications;
		/// <summary>
		/// Per the interface docs, this deletes all stored notifications, opened or not. Registered
		/// icon and sound resources are left in place.
		/// </summary>
		public void RemoveAllPushNotifications ()
		{
			if (id_removeAllPushNotifications == IntPtr.Zero)
				id_removeAllPushNotifications = JNIEnv.GetMethodID (class_ref, "removeAllPushNotifications", "()V");
			JNIEnv.CallVoidMethod (Handle, id_removeAllPushNotifications);
		}

		// void removePushNotification (long p0)
		static Delegate? cb_removePushNotification_J;
#pragma warning disable 0169
		static Delegate GetRemovePushNotification_JHandler ()
		{
			if (cb_removePushNotification_J is null)
				cb_removePushNotification_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_RemovePushNotification_J);
			return cb_removePushNotification_J;
		}

		/// <summary>
		/// Called from Java with the id of the notification to delete.
		/// </summary>
		static void n_RemovePushNotification_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemovePushNotification (p0);
		}
#pragma warning restore 0169

		IntPtr id_removePushNotification_J;
		/// <summary>
		/// Permanently deletes one notification by id.
		/// </summary>
		public unsafe void RemovePushNotification (long p0)
		{
			if (id_removePushNotification_J == IntPtr.Zero)
				id_removePushNotification_J = JNIEnv.GetMethodID (class_ref, "removePushNotification", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_removePushNotification_J, __args);
		}


		// void removePushNotificationListener (com.ixdaria.push.PushNotificationManager.PushNotificationListener p0)
		static Delegate? cb_removePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_;
#pragma warning disable 0169
		static Delegate GetRemovePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_Handler ()
		{
			if (cb_removePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ is null)
				cb_removePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemovePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_);
			return cb_removePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_;
		}

		/// <summary>
		/// The listener handle is borrowed from the Java caller and may be null.
		/// </summary>
		static void n_RemovePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<IPushNotificationManagerPushNotificationListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemovePushNotificationListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_removePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_;
		/// <summary>
		/// The Java side receives the peer's handle. To remove a listener, pass the same managed
		/// peer that was added, so the same Java object is referenced.
		/// </summary>
		public unsafe void RemovePushNotificationListener (global::IxdaRia.Android.Push.IPushNotificationManagerPushNotificationListener? p0)
		{
			if (id_removePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ == IntPtr.Zero)
				id_removePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_ = JNIEnv.GetMethodID (class_ref, "removePushNotificationListener", "(Lcom/ixdaria/push/PushNotificationManager$PushNotificationListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_removePushNotificationListener_Lcom_ixdaria_push_PushNotificationManager_PushNotificationListener_, __args);
		}


		// void unregisterAllIconResources ()
		static Delegate? cb_unregisterAllIconResources;
#pragma warning disable 0169
		static Delegate GetUnregisterAllIconResourcesHandler ()
		{
			if (cb_unregisterAllIconResources is null)
				cb_unregisterAllIconResources = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterAllIconResources);
			return cb_unregisterAllIconResources;
		}

		/// <summary>
		/// Called from Java to clear the icon registry.
		/// </summary>
		static void n_UnregisterAllIconResources (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterAllIconResources ();
		}
#pragma warning restore 0169

		IntPtr id_unregisterAllIconResources;
		/// <summary>
		/// Clears every registered icon name. Stored notifications are not affected.
		/// </summary>
		public void UnregisterAllIconResources ()
		{
			if (id_unregisterAllIconResources == IntPtr.Zero)
				id_unregisterAllIconResources = JNIEnv.GetMethodID (class_ref, "unregisterAllIconResources", "()V");
			JNIEnv.CallVoidMethod (Handle, id_unregisterAllIconResources);
		}

		// void unregisterAllSoundResources ()
		static Delegate? cb_unregisterAllSoundResources;
#pragma warning disable 0169
		static Delegate GetUnregisterAllSoundResourcesHandler ()
		{
			if (cb_unregisterAllSoundResources is null)
				cb_unregisterAllSoundResources = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterAllSoundResources);
			return cb_unregisterAllSoundResources;
		}

		/// <summary>
		/// Called from Java to clear the sound registry.
		/// </summary>
		static void n_UnregisterAllSoundResources (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterAllSoundResources ();
		}
#pragma warning restore 0169

		IntPtr id_unregisterAllSoundResources;
		/// <summary>
		/// Clears every registered sound name.
		/// </summary>
		public void UnregisterAllSoundResources ()
		{
			if (id_unregisterAllSoundResources == IntPtr.Zero)
				id_unregisterAllSoundResources = JNIEnv.GetMethodID (class_ref, "unregisterAllSoundResources", "()V");
			JNIEnv.CallVoidMethod (Handle, id_unregisterAllSoundResources);
		}

		// void unregisterIconResource (java.lang.String p0)
		static Delegate? cb_unregisterIconResource_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnregisterIconResource_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterIconResource_Ljava_lang_String_ is null)
				cb_unregisterIconResource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterIconResource_Ljava_lang_String_);
			return cb_unregisterIconResource_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java. The icon name is copied from the borrowed string.
		/// </summary>
		static void n_UnregisterIconResource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterIconResource (p0);
		}
#pragma warning restore 0169

		IntPtr id_unregisterIconResource_Ljava_lang_String_;
		/// <summary>
		/// Removes one icon name from the registry. The temporary Java string is deleted after the
		/// call.
		/// </summary>
		public unsafe void UnregisterIconResource (string? p0)
		{
			if (id_unregisterIconResource_Ljava_lang_String_ == IntPtr.Zero)
				id_unregisterIconResource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "unregisterIconResource", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_unregisterIconResource_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}


		// void unregisterSoundResource (java.lang.String p0)
		static Delegate? cb_unregisterSoundResource_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnregisterSoundResource_Ljava_lang_String_Handler ()
		{
			if (cb_unregisterSoundResource_Ljava_lang_String_ is null)
				cb_unregisterSoundResource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterSoundResource_Ljava_lang_String_);
			return cb_unregisterSoundResource_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java. The sound name is copied from the borrowed string.
		/// </summary>
		static void n_UnregisterSoundResource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterSoundResource (p0);
		}
#pragma warning restore 0169

		IntPtr id_unregisterSoundResource_Ljava_lang_String_;
		/// <summary>
		/// Removes one sound name from the registry. The temporary Java string is deleted after the
		/// call.
		/// </summary>
		public unsafe void UnregisterSoundResource (string? p0)
		{
			if (id_unregisterSoundResource_Ljava_lang_String_ == IntPtr.Zero)
				id_unregisterSoundResource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "unregisterSoundResource", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_unregisterSoundResource_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
