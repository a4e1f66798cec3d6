/*
 * Binds the Java push receiver class to a managed BroadcastReceiver that apps can subclass. Each
 * of the four notification callbacks has three parts: a cached delegate, a static n_ handler that
 * Java calls, and a virtual managed method. The n_ handler turns JNI handles into managed objects
 * and calls the virtual method, so a subclass override runs. The virtual method itself calls the
 * Java method over JNI. The Register attributes tie each Java name and signature to the
 * Get…Handler that supplies the delegate. The two intent getters call Java directly and wrap the
 * returned PendingIntent. Every JNI lookup goes through the shared _members table, keyed by
 * "name.signature" strings.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.push']/class[@name='PushBroadcastReceiver']"
	/// <summary>
	/// The SDK's receiver for push broadcasts. The Java onReceive reads the broadcast and calls the
	/// four On* methods; an app subclass overrides them, and calling base runs the SDK's default
	/// handling.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/push/PushBroadcastReceiver", DoNotGenerateAcw=true)]
	public class PushBroadcastReceiver : global::Android.Content.BroadcastReceiver
	{
		/// <summary>
		/// All method lookups in this class go through this table. It resolves IDs against the Java
		/// class named here and caches them by their "name.signature" key.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/push/PushBroadcastReceiver", typeof (PushBroadcastReceiver));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this binding's own Java class and managed type.
		/// They identify the level at which the binding sits, as opposed to a managed subclass of
		/// it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this constructor to wrap a Java object that already exists. The
		/// transfer value decides whether the wrapper takes ownership of the reference.
		/// </summary>
		protected PushBroadcastReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.push']/class[@name='PushBroadcastReceiver']/constructor[@name='PushBroadcastReceiver' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PushBroadcastReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object was created first and this managed peer
			// is being built for it. Creating a second Java object then would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created as the Java receiver with this peer bound to it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle is set between allocation and the Java constructor, so the peer is bound
			// before the "()V" constructor runs. SetHandle takes over the local reference returned
			// by StartCreateInstance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			// The id string is "name.signature", the key _members uses to find and cache the JNI
			// method ID.
			const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Context or Intent is passed to Java as a null reference (IntPtr.Zero), not
			// rejected here.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// When this object is exactly PushBroadcastReceiver, InvokeVirtualVoidMethod calls
			// Java virtually. For a subclass, it calls the Java class's own method non-virtually.
			// So a base call from an override reaches the Java implementation rather than looping
			// back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The delegate is cached here once it is built, so Java always binds to the same delegate
		/// for onPushNotificationReceived.
		/// </summary>
		static Delegate cb_onPushNotificationReceived_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_;
#pragma warning disable 0169
		static Delegate GetOnPushNotificationReceived_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_Handler ()
		{
			if (cb_onPushNotificationReceived_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ == null)
				cb_onPushNotificationReceived_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPushNotificationReceived_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_);
			return cb_onPushNotificationReceived_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_;
		}

		/// <summary>
		/// Java reaches this handler through the native method bound for
		/// onPushNotificationReceived. For example, the Java onReceive calls
		/// onPushNotificationReceived, which arrives here, then reaches the app's override. If the
		/// override calls base, control goes back to the Java default.
		/// </summary>
		static void n_OnPushNotificationReceived_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because all three handles remain owned by the Java caller for
			// the length of the call.
			var __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Push.PushBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.IPushNotification> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnPushNotificationReceived (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names the Get…Handler method above, which links this virtual
		/// method to its n_ handler.
		/// </summary>
		[Register ("onPushNotificationReceived", "(Landroid/content/Context;Lcom/ixdaria/models/PushNotification;)V", "GetOnPushNotificationReceived_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_Handler")]
		protected virtual unsafe void OnPushNotificationReceived (global::Android.Content.Context p0, global::IxdaRia.Android.Models.IPushNotification p1)
		{
			const string __id = "onPushNotificationReceived.(Landroid/content/Context;Lcom/ixdaria/models/PushNotification;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Both arguments are passed by handle. A null managed object becomes a null Java
			// reference, and the Java side decides what happens then.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_;
#pragma warning disable 0169
		static Delegate GetOnNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_Handler ()
		{
			if (cb_onNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ == null)
				cb_onNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_);
			return cb_onNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_;
		}

		/// <summary>
		/// This handler has the same shape as the one for onPushNotificationReceived. It converts
		/// the context and notification handles, then dispatches virtually to OnNotificationOpened.
		/// </summary>
		static void n_OnNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Push.PushBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.IPushNotification> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationOpened (p0, p1);
		}
#pragma warning restore 0169

		[Register ("onNotificationOpened", "(Landroid/content/Context;Lcom/ixdaria/models/PushNotification;)V", "GetOnNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_Handler")]
		protected virtual unsafe void OnNotificationOpened (global::Android.Content.Context p0, global::IxdaRia.Android.Models.IPushNotification p1)
		{
			// This key must match the Java name and signature in the Register attribute exactly. A
			// mismatch fails at lookup time, not at compile time.
			const string __id = "onNotificationOpened.(Landroid/content/Context;Lcom/ixdaria/models/PushNotification;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onNotificationClosed_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_;
#pragma warning disable 0169
		static Delegate GetOnNotificationClosed_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_Handler ()
		{
			if (cb_onNotificationClosed_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ == null)
				cb_onNotificationClosed_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnNotificationClosed_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_);
			return cb_onNotificationClosed_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_;
		}

		/// <summary>
		/// This handler converts the handles for a closed notification and dispatches to the
		/// virtual OnNotificationClosed, so a subclass override runs here too.
		/// </summary>
		static void n_OnNotificationClosed_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Push.PushBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.IPushNotification> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationClosed (p0, p1);
		}
#pragma warning restore 0169

		[Register ("onNotificationClosed", "(Landroid/content/Context;Lcom/ixdaria/models/PushNotification;)V", "GetOnNotificationClosed_Landroid_content_Context_Lcom_ixdaria_models_PushNotification_Handler")]
		protected virtual unsafe void OnNotificationClosed (global::Android.Content.Context p0, global::IxdaRia.Android.Models.IPushNotification p1)
		{
			// This method calls the Java onNotificationClosed through the same virtual-or-base
			// dispatch rule as OnReceive.
			const string __id = "onNotificationClosed.(Landroid/content/Context;Lcom/ixdaria/models/PushNotification;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onRichNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_RichPushNotification_;
#pragma warning disable 0169
		static Delegate GetOnRichNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_RichPushNotification_Handler ()
		{
			if (cb_onRichNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_RichPushNotification_ == null)
				cb_onRichNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_RichPushNotification_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnRichNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_RichPushNotification_);
			return cb_onRichNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_RichPushNotification_;
		}

		/// <summary>
		/// Unlike the other three callbacks, the second argument here is a RichPushNotification. It
		/// is therefore converted to IRichPushNotification before dispatch.
		/// </summary>
		static void n_OnRichNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_RichPushNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Push.PushBroadcastReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.IRichPushNotification> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnRichNotificationOpened (p0, p1);
		}
#pragma warning restore 0169

		[Register ("onRichNotificationOpened", "(Landroid/content/Context;Lcom/ixdaria/models/RichPushNotification;)V", "GetOnRichNotificationOpened_Landroid_content_Context_Lcom_ixdaria_models_RichPushNotification_Handler")]
		protected virtual unsafe void OnRichNotificationOpened (global::Android.Content.Context p0, global::IxdaRia.Android.Models.IRichPushNotification p1)
		{
			// The signature string names RichPushNotification, so it has to differ from the other
			// callbacks' keys even though the parameter count is the same.
			const string __id = "onRichNotificationOpened.(Landroid/content/Context;Lcom/ixdaria/models/RichPushNotification;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/class[@name='PushBroadcastReceiver']/method[@name='getNotificationOpenIntent' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getNotificationOpenIntent", "(J)Landroid/app/PendingIntent;", "")]
		protected unsafe global::Android.App.PendingIntent GetNotificationOpenIntent (long p0)
		{
			// "(J)" means the long is passed as a Java long.
			const string __id = "getNotificationOpenIntent.(J)Landroid/app/PendingIntent;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// This call is non-virtual, so it always runs the Java PushBroadcastReceiver's own
			// getNotificationOpenIntent, even from a subclass. The managed method is not virtual
			// either.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives the returned local reference to the wrapper, which frees it.
			// A null result handle yields null.
			return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.ixdaria.push']/class[@name='PushBroadcastReceiver']/method[@name='getNotificationCloseIntent' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getNotificationCloseIntent", "(J)Landroid/app/PendingIntent;", "")]
		protected unsafe global::Android.App.PendingIntent GetNotificationCloseIntent (long p0)
		{
			const string __id = "getNotificationCloseIntent.(J)Landroid/app/PendingIntent;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// This call works like getNotificationOpenIntent but targets the close intent. It is
			// also non-virtual and ignores any Java subclass override.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
