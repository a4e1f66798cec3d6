/*
 * Wraps the Java class RichPushNotificationImpl, which extends PushNotificationImpl and implements
 * IRichPushNotification, adding a Url read and a constructor that creates a new Java object from
 * one string. Url calls the Java getter, and Java calls to getUrl on a managed override reach
 * n_GetUrl through the cached handler delegate.
 */
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.Interop;
using IxdaRia.Android.Models;
using System;
using System.Text;

namespace IxdaRia.Android.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.models']/class[@name='RichPushNotificationImpl']"
	[global::Android.Runtime.Register ("com/ixdaria/models/RichPushNotificationImpl", DoNotGenerateAcw = true)]
	public class RichPushNotificationImpl : global::IxdaRia.Android.Models.PushNotificationImpl, global::IxdaRia.Android.Models.IRichPushNotification
	{
		static Delegate cb_getUrl;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}




		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the reference.
		/// </summary>
		protected RichPushNotificationImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.models']/class[@name='RichPushNotificationImpl']/constructor[@name='RichPushNotificationImpl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe RichPushNotificationImpl (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this object is already bound, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts p0 to a Java string local reference; the finally block deletes it whether
			// construction succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			const string __id = "(Ljava/lang/String;)V";

			try {
				// The single constructor argument lives on the stack, which is enough because both
				// create calls finish before the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Binds this object to the new Java instance before construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
			return cb_getUrl;
		}

		/// <summary>
		/// Looks up the managed object without taking over native__this, then returns its Url as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::IxdaRia.Android.Models.RichPushNotificationImpl __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.RichPushNotificationImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.Url);
		}

		public virtual unsafe string Url {
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				// Calls getUrl and releases the returned local reference after converting it to a
				// managed string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds every lookup in this class to com/ixdaria/models/RichPushNotificationImpl.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/models/RichPushNotificationImpl", typeof (global::IxdaRia.Android.Models.RichPushNotificationImpl));
	}
}
