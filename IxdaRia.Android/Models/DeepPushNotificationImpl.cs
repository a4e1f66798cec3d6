/*
 * Binds the Java class com/ixdaria/models/DeepPushNotificationImpl on top of the
 * PushNotificationImpl binding and adds its link string. Constructing from a payload string
 * creates the Java object through JNI. The Link property works in both directions: managed code
 * calls Java getLink, and when Java calls getLink on an object with a managed subclass, the
 * registered handler routes the call to the managed Link override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Models {
	[Register("com/ixdaria/models/DeepPushNotificationImpl", DoNotGenerateAcw = true)]
	public class DeepPushNotificationImpl : PushNotificationImpl, IDeepPushNotification, IPushNotification, IJavaObject, IDisposable {
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/ixdaria/models/DeepPushNotificationImpl", typeof(DeepPushNotificationImpl));

		/// <summary>
		/// Holds the native-callable delegate for getLink once it is built, so it is created once
		/// and stays reachable while Java can call it.
		/// </summary>
		private static Delegate cb_getLink;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DeepPushNotificationImpl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		[Register(".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DeepPushNotificationImpl(string payload) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			if (Handle != IntPtr.Zero)
				return;

			IntPtr nativePayload = JNIEnv.NewString(payload);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativePayload);
				// The payload's local reference is passed to both StartCreateInstance and
				// FinishCreateInstance, so it may only be deleted after both calls, in the finally
				// block.
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), args);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, args);
			} finally {
				JNIEnv.DeleteLocalRef(nativePayload);
			}
		}

		/// <summary>
		/// Looked up by the runtime through the name in Link's Register attribute. Later calls
		/// return the cached delegate.
		/// </summary>
		private static Delegate GetGetLinkHandler() {
			if (cb_getLink == null)
				cb_getLink = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetLink));
			return cb_getLink;
		}

		/// <summary>
		/// DoNotTransfer because the Java caller owns native__this. The returned new local string
		/// goes back to Java as getLink's result, and a null Link becomes a Java null.
		/// </summary>
		private static IntPtr n_GetLink(IntPtr jnienv, IntPtr native__this) {
			var notification = Java.Lang.Object.GetObject<DeepPushNotificationImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(notification.Link);
		}

		public virtual unsafe string Link {
			[Register("getLink", "()Ljava/lang/String;", "GetGetLinkHandler")]
			get {
				// A virtual call, so a Java subclass's override of getLink is the one that runs.
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLink.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
