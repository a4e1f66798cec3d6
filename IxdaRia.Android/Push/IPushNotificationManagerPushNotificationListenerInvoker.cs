/*
 * Lets managed code call onPushReceived on a Java object that implements the push listener
 * interface, and lets Java call a managed implementor of it. Managed calls go through
 * OnPushReceived, which finds the method on the object's concrete Java class and invokes it over
 * JNI. Java calls arrive at the static n_OnPushReceived handler, which finds the managed peer and
 * calls its OnPushReceived. The constructor checks the handle and keeps a global reference to the
 * object's class. Every call uses that reference, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Push
{
	/// <summary>
	/// Wraps a Java object implementing PushNotificationManager$PushNotificationListener, and holds
	/// the handler through which Java reaches a managed listener's OnPushReceived.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/push/PushNotificationManager$PushNotificationListener", DoNotGenerateAcw=true)]
	internal class IPushNotificationManagerPushNotificationListenerInvoker : global::Java.Lang.Object, IPushNotificationManagerPushNotificationListener {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/push/PushNotificationManager$PushNotificationListener", typeof (IPushNotificationManagerPushNotificationListenerInvoker));

		/// <summary>
		/// This is the interface's class, used only by Validate. ThresholdClass instead returns the
		/// object's own concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is a JNI global reference owned by this instance. It is set in the constructor and
		/// deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs inside the base-constructor call, so a handle of the wrong type throws
		/// before the base class takes it. The message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.push.PushNotificationManager.PushNotificationListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field keeps a second Dispose from deleting the same global reference
			// again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPushNotificationManagerPushNotificationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so it outlives this constructor, and the
			// local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onPushReceived_Lcom_ixdaria_models_PushNotification_;
#pragma warning disable 0169
		static Delegate GetOnPushReceived_Lcom_ixdaria_models_PushNotification_Handler ()
		{
			// The delegate is built once and kept in a static field, so every request returns the
			// same delegate.
			if (cb_onPushReceived_Lcom_ixdaria_models_PushNotification_ == null)
				cb_onPushReceived_Lcom_ixdaria_models_PushNotification_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPushReceived_Lcom_ixdaria_models_PushNotification_);
			return cb_onPushReceived_Lcom_ixdaria_models_PushNotification_;
		}

		static void n_OnPushReceived_Lcom_ixdaria_models_PushNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles still belong to Java, hence DoNotTransfer. The call then dispatches to
			// whatever managed type implements the interface.
			var __this = global::Java.Lang.Object.GetObject<IPushNotificationManagerPushNotificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.IPushNotification> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnPushReceived (p0);
		}
#pragma warning restore 0169

		IntPtr id_onPushReceived_Lcom_ixdaria_models_PushNotification_;
		public unsafe void OnPushReceived (global::IxdaRia.Android.Models.IPushNotification p0)
		{
			// The method ID is looked up on the first call and cached per instance. The signature
			// takes one PushNotification and returns void.
			if (id_onPushReceived_Lcom_ixdaria_models_PushNotification_ == IntPtr.Zero)
				id_onPushReceived_Lcom_ixdaria_models_PushNotification_ = JNIEnv.GetMethodID (class_ref, "onPushReceived", "(Lcom/ixdaria/models/PushNotification;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPushReceived_Lcom_ixdaria_models_PushNotification_, __args);
		}
	}
}
