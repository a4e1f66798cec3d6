/*
 * Binds managed code to the SDK's concrete push-notification class. The string constructor creates
 * a new Java object from its argument, while the protected handle constructor wraps an object that
 * already exists. Each getter calls the Java method through the shared peer members on every
 * access, naming it by its name-and-signature key, and converts the result: strings through
 * JNIEnv.GetString, the date as a Java.Util.Date peer, and booleans and the long id directly. The
 * getters are virtual, so a subclass can override them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.models']/class[@name='PushNotificationImpl']"
	/// <summary>
	/// Managed peer of the SDK's plain push notification, built from the payload string. Rich, web
	/// and deep notifications derive from it. Every getter reads the Java object on each access.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/PushNotificationImpl", DoNotGenerateAcw = true)]
	public class PushNotificationImpl : global::Java.Lang.Object, global::IxdaRia.Android.Models.IPushNotification
	{
		/// <summary>
		/// Peer members for the concrete Java class; the constructor and every getter below go
		/// through this table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/models/PushNotificationImpl", typeof (global::IxdaRia.Android.Models.PushNotificationImpl));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }

		/// <summary>
		/// Unlike the invokers, this answers with the declared Java class, not the object's runtime
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether its reference is taken over.
		/// </summary>
		protected PushNotificationImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.models']/class[@name='PushNotificationImpl']/constructor[@name='PushNotificationImpl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PushNotificationImpl (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set when this body runs, the Java object already exists and
			// nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// NewString makes a local reference owned by this method; the finally block frees it
			// whether or not construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The runtime type, not PushNotificationImpl, is passed, so a managed subclass is
				// created as its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// The handle is bound before FinishCreateInstance, so the peer exists if the Java
				// constructor calls back into managed code.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		public virtual unsafe global::Java.Util.Date CreatedDate {
			[global::Android.Runtime.Register ("getCreatedDate", "()Ljava/util/Date;", "GetGetCreatedDateHandler")]
			get {
				// Takes over the returned local reference and wraps it as a Java.Util.Date peer on
				// every read.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCreatedDate.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string CustomData {
			[global::Android.Runtime.Register ("getCustomData", "()Ljava/lang/String;", "GetGetCustomDataHandler")]
			get {
				// GetString converts the Java string and frees its local reference
				// (TransferLocalRef).
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCustomData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe bool HasVibration {
			[global::Android.Runtime.Register ("hasVibration", "()Z", "GetHasVibrationHandler")]
			get {
				// A boolean result needs no reference handling.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasVibration.()Z", this, null);
			}
		}

		public virtual unsafe string IconAlias {
			[global::Android.Runtime.Register ("getIconAlias", "()Ljava/lang/String;", "GetGetIconAliasHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIconAlias.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe long Id {
			[global::Android.Runtime.Register ("getId", "()J", "GetGetIdHandler")]
			get {
				// getId (J) is read with InvokeVirtualInt64Method, so the 64-bit value arrives
				// unchanged.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getId.()J", this, null);
			}
		}

		public virtual unsafe bool IsOpened {
			[global::Android.Runtime.Register ("isOpened", "()Z", "GetIsOpenedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isOpened.()Z", this, null);
			}
		}

		public virtual unsafe bool IsSilent {
			[global::Android.Runtime.Register ("isSilent", "()Z", "GetIsSilentHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSilent.()Z", this, null);
			}
		}

		public virtual unsafe string LedColor {
			[global::Android.Runtime.Register ("getLedColor", "()Ljava/lang/String;", "GetGetLedColorHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLedColor.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string Message {
			[global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMessage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string SendingKey {
			[global::Android.Runtime.Register ("getSendingKey", "()Ljava/lang/String;", "GetGetSendingKeyHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSendingKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string SoundAlias {
			[global::Android.Runtime.Register ("getSoundAlias", "()Ljava/lang/String;", "GetGetSoundAliasHandler")]
			get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSoundAlias.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string Title {
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				// Each read crosses JNI again; keep a local copy when the title is used
				// repeatedly.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
