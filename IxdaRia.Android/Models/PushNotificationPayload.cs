/*
 * Lets managed code read a Java push-notification payload and its two nested parts, Gcm and
 * Rennedor. A managed getter calls the Java method named by a "name.signature" id through the
 * class's static _members table. It then turns the returned local reference into a managed string,
 * bool or wrapper object. In the other direction, a Java call to a registered getter reaches a
 * managed override through a handler delegate and an n_ method, which returns the managed value as
 * a JNI handle. The payload itself has no public constructor. It only wraps Java objects that
 * already exist, and it exposes Gcm and Rennedor as child objects.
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
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.models']/class[@name='PushNotificationPayload']"
	[global::Android.Runtime.Register("com/ixdaria/models/PushNotificationPayload", DoNotGenerateAcw = true)]
	public class PushNotificationPayload : global::Java.Lang.Object, global::Java.IO.ISerializable
	{
		/// <summary>
		/// Managed peer of the Java class com/ixdaria/models/PushNotificationPayload. Each cb_ field
		/// caches, on first use, the delegate through which a Java call to a getter reaches a
		/// managed override. The delegate is built by the matching GetXxxHandler method.
		/// </summary>
		static Delegate cb_getDeepLink;

		static Delegate cb_getRichPushUrl;

		static Delegate cb_getWebUrl;

		static Delegate cb_getGcm;

		static Delegate cb_getRennedor;

		/// <summary>
		/// JNI class handle for com/ixdaria/models/PushNotificationPayload, taken from _members;
		/// new hides the class_ref of the base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every Java method lookup in this class goes through this table, which is bound to the
		/// Java class name given in _members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }

		/// <summary>
		/// Tells the runtime which Java class this peer type binds to, read from the same _members
		/// entry as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; the runtime uses the two together when it
		/// handles instances of this type or of subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}




		/// <summary>
		/// The runtime uses this constructor to wrap a Java payload it already holds; transfer says
		/// whether the wrapper takes over javaReference. With no public constructor, managed code
		/// cannot create a new Java payload.
		/// </summary>
		protected PushNotificationPayload (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the delegate on the first request and reuses it afterwards; the runtime finds
		/// this method by the name given in the Register attribute on DeepLink, so the two names
		/// must stay in step.
		/// </summary>
		static Delegate GetGetDeepLinkHandler ()
		{
			if (cb_getDeepLink == null)
				cb_getDeepLink = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeepLink);
			return cb_getDeepLink;
		}

		/// <summary>
		/// Runs when Java calls getDeepLink on an object whose managed type overrides DeepLink. It
		/// looks up the managed object with DoNotTransfer, because native__this belongs to the
		/// calling JNI frame, then returns the managed value as a new Java string reference.
		/// </summary>
		static IntPtr n_GetDeepLink (IntPtr jnienv, IntPtr native__this)
		{
			global::IxdaRia.Android.Models.PushNotificationPayload __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.DeepLink);
		}

		public virtual unsafe string DeepLink {
			[global::Android.Runtime.Register ("getDeepLink", "()Ljava/lang/String;", "GetGetDeepLinkHandler")]
			get {
				// Calls getDeepLink on the Java object; GetString turns the returned local
				// reference into a managed string and, because of TransferLocalRef, releases that
				// reference afterwards.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDeepLink.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRichPushUrlHandler ()
		{
			if (cb_getRichPushUrl == null)
				cb_getRichPushUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRichPushUrl);
			return cb_getRichPushUrl;
		}

		/// <summary>
		/// Same path as n_GetDeepLink, reading the managed RichPushUrl.
		/// </summary>
		static IntPtr n_GetRichPushUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::IxdaRia.Android.Models.PushNotificationPayload __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.RichPushUrl);
		}

		public virtual unsafe string RichPushUrl {
			[global::Android.Runtime.Register ("getRichPushUrl", "()Ljava/lang/String;", "GetGetRichPushUrlHandler")]
			get {
				// Queries getRichPushUrl on the outer payload, which is a separate call from the
				// RichPushUrl on Rennedor.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRichPushUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetWebUrlHandler ()
		{
			if (cb_getWebUrl == null)
				cb_getWebUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWebUrl);
			return cb_getWebUrl;
		}

		/// <summary>
		/// Same path as n_GetDeepLink, reading the managed WebUrl.
		/// </summary>
		static IntPtr n_GetWebUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::IxdaRia.Android.Models.PushNotificationPayload __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.WebUrl);
		}

		public virtual unsafe string WebUrl {
			[global::Android.Runtime.Register ("getWebUrl", "()Ljava/lang/String;", "GetGetWebUrlHandler")]
			get {
				// The string id must match the Java method name and signature exactly, or the
				// lookup fails when the getter is first used.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getWebUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetGcmHandler ()
		{
			if (cb_getGcm == null)
				cb_getGcm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGcm);
			return cb_getGcm;
		}

		/// <summary>
		/// Unlike the string handlers, this returns an object: the managed Gcm is handed back to
		/// Java as a handle rather than converted to a string.
		/// </summary>
		static IntPtr n_GetGcm (IntPtr jnienv, IntPtr native__this)
		{
			global::IxdaRia.Android.Models.PushNotificationPayload __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the Java side of the returned
			// Gcm, and a null Gcm goes back as a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.GetGcm ());
		}

		/// <summary>
		/// The Register signature names the nested Java class PushNotificationPayload$Gcm, so Java
		/// overrides of getGcm are matched by that return type.
		/// </summary>
		[global::Android.Runtime.Register ("getGcm", "()Lcom/ixdaria/models/PushNotificationPayload$Gcm;", "GetGetGcmHandler")]
		public virtual unsafe global::IxdaRia.Android.Models.PushNotificationPayload.Gcm GetGcm ()
		{
			// Method name and JNI signature joined by a dot, in the form the instance-method table
			// expects as a lookup key.
			const string __id = "getGcm.()Lcom/ixdaria/models/PushNotificationPayload$Gcm;";

			// A virtual call, so a Java subclass override of getGcm is the one that runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned local reference as a managed Gcm and takes over that reference; a
			// Java null gives a zero handle and so a null result.
			return global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Gcm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetGetRennedorHandler ()
		{
			if (cb_getRennedor == null)
				cb_getRennedor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRennedor);
			return cb_getRennedor;
		}

		/// <summary>
		/// Entry point for Java calls to getRennedor on a managed override.
		/// </summary>
		static IntPtr n_GetRennedor (IntPtr jnienv, IntPtr native__this)
		{
			global::IxdaRia.Android.Models.PushNotificationPayload __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Same handling as n_GetGcm, for the Rennedor part.
			return JNIEnv.ToLocalJniHandle (__this.GetRennedor ());
		}

		/// <summary>
		/// Returns the Rennedor part as a managed wrapper, built in the same way as GetGcm.
		/// </summary>
		[global::Android.Runtime.Register ("getRennedor", "()Lcom/ixdaria/models/PushNotificationPayload$Rennedor;", "GetGetRennedorHandler")]
		public virtual unsafe global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor GetRennedor ()
		{
			const string __id = "getRennedor.()Lcom/ixdaria/models/PushNotificationPayload$Rennedor;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the call's local reference to the new wrapper, so nothing
			// here deletes it.
			return global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Pairs the Java class name with the managed type. It is static readonly, so every
		/// instance and every getter shares one lookup table and its cached method ids.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/models/PushNotificationPayload", typeof (global::IxdaRia.Android.Models.PushNotificationPayload));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.models']/class[@name='PushNotificationPayload.Gcm']"
		[global::Android.Runtime.Register ("com/ixdaria/models/PushNotificationPayload$Gcm", DoNotGenerateAcw = true)]
		public class Gcm : global::Java.Lang.Object
		{
			static Delegate cb_hasVibration;

			static Delegate cb_getHeader;

			static Delegate cb_getIcon;

			static Delegate cb_getLedColor;

			static Delegate cb_getSound;

			static Delegate cb_getText;

			/// <summary>
			/// JNI class handle for PushNotificationPayload$Gcm; the dollar sign is how JNI names a
			/// nested Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gcm has its own _members, so its lookups resolve against the nested Java class and
			/// not against the outer payload.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }

			/// <summary>
			/// Same role as the outer ThresholdClass, bound to the nested Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed Gcm type paired with ThresholdClass above.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}




			/// <summary>
			/// Gcm has no public constructor, so managed code only gets one by wrapping a Java
			/// object, as GetGcm does.
			/// </summary>
			protected Gcm (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Built once on first request; it is named in the Register attribute on HasVibration.
			/// </summary>
			static Delegate GetHasVibrationHandler ()
			{
				if (cb_hasVibration == null)
					cb_hasVibration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasVibration);
				return cb_hasVibration;
			}

			/// <summary>
			/// A bool needs no reference handling, so the managed value goes back to Java as it is.
			/// </summary>
			static bool n_HasVibration (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Gcm __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Gcm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.HasVibration;
			}

			public virtual unsafe bool HasVibration {
				[global::Android.Runtime.Register ("hasVibration", "()Z", "GetHasVibrationHandler")]
				get {
					// Reads the Java boolean directly; with no object reference returned, there is
					// nothing to release.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasVibration.()Z", this, null);
				}
			}

			static Delegate GetGetHeaderHandler ()
			{
				if (cb_getHeader == null)
					cb_getHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeader);
				return cb_getHeader;
			}

			/// <summary>
			/// Same path as n_GetDeepLink on the outer class, reading the managed Header.
			/// </summary>
			static IntPtr n_GetHeader (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Gcm __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Gcm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.Header);
			}

			public virtual unsafe string Header {
				[global::Android.Runtime.Register ("getHeader", "()Ljava/lang/String;", "GetGetHeaderHandler")]
				get {
					// Converts and releases the local reference from getHeader in one step.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeader.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetGetIconHandler ()
			{
				if (cb_getIcon == null)
					cb_getIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIcon);
				return cb_getIcon;
			}

			/// <summary>
			/// Same path as n_GetHeader, for the Icon value.
			/// </summary>
			static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Gcm __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Gcm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.Icon);
			}

			public virtual unsafe string Icon {
				[global::Android.Runtime.Register ("getIcon", "()Ljava/lang/String;", "GetGetIconHandler")]
				get {
					// Icon comes back as a string with no conversion here; callers interpret the
					// text themselves.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getIcon.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetGetLedColorHandler ()
			{
				if (cb_getLedColor == null)
					cb_getLedColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLedColor);
				return cb_getLedColor;
			}

			/// <summary>
			/// Same path as n_GetHeader, for LedColor.
			/// </summary>
			static IntPtr n_GetLedColor (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Gcm __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Gcm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.LedColor);
			}

			public virtual unsafe string LedColor {
				[global::Android.Runtime.Register ("getLedColor", "()Ljava/lang/String;", "GetGetLedColorHandler")]
				get {
					// LedColor is passed through as the Java string, with no parsing into a color
					// value in this class.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLedColor.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetGetSoundHandler ()
			{
				if (cb_getSound == null)
					cb_getSound = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSound);
				return cb_getSound;
			}

			/// <summary>
			/// Same path as n_GetHeader, for Sound.
			/// </summary>
			static IntPtr n_GetSound (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Gcm __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Gcm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.Sound);
			}

			public virtual unsafe string Sound {
				[global::Android.Runtime.Register ("getSound", "()Ljava/lang/String;", "GetGetSoundHandler")]
				get {
					// Sound is returned as the raw Java string.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSound.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetGetTextHandler ()
			{
				if (cb_getText == null)
					cb_getText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetText);
				return cb_getText;
			}

			/// <summary>
			/// Same path as n_GetHeader, for Text.
			/// </summary>
			static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Gcm __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Gcm> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.Text);
			}

			public virtual unsafe string Text {
				[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "GetGetTextHandler")]
				get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Binds Gcm lookups to PushNotificationPayload$Gcm; a mismatch with the Java class
			/// name would make every Gcm getter fail.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/models/PushNotificationPayload$Gcm", typeof (global::IxdaRia.Android.Models.PushNotificationPayload.Gcm));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.models']/class[@name='PushNotificationPayload.Rennedor']"
		[global::Android.Runtime.Register ("com/ixdaria/models/PushNotificationPayload$Rennedor", DoNotGenerateAcw = true)]
		public class Rennedor : global::Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.ixdaria.models']/class[@name='PushNotificationPayload.Rennedor']/field[@name='TYPE_INBOX']"
			[global::Android.Runtime.Register ("TYPE_INBOX")]
			public const string TypeInbox = (string) "inbox";
			/// <summary>
			/// Managed peer of PushNotificationPayload$Rennedor. TypeInbox is a const, so callers copy
			/// its value in when they are built, and it must stay equal to the Java TYPE_INBOX.
			/// Unlike Gcm, this class can be created from managed code.
			/// </summary>
			static Delegate cb_getDeepLink;

			static Delegate cb_isSilent;

			static Delegate cb_getRichPushUrl;

			static Delegate cb_getSendingKey;

			static Delegate cb_getWebUrl;

			/// <summary>
			/// JNI class handle for PushNotificationPayload$Rennedor.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Rennedor lookups resolve against its own Java class through this table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers { get { return _members; } }

			/// <summary>
			/// Same role as in Gcm, bound to the Rennedor Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed Rennedor type paired with ThresholdClass above.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}




			/// <summary>
			/// The runtime uses this constructor to wrap a Java Rennedor it already holds.
			/// </summary>
			protected Rennedor (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.models']/class[@name='PushNotificationPayload.Rennedor']/constructor[@name='PushNotificationPayload.Rennedor' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Rennedor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means this object is already bound to a Java object, so no
				// second Java instance is created.
				if (Handle != IntPtr.Zero)
					return;

				// JNI signature of the Java no-argument constructor.
				const string __id = "()V";
				// Passing the runtime type means a managed subclass is created through its own
				// Java class, not plain Rennedor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds this managed object to the new Java object and takes over the local
				// reference. It comes before FinishCreateInstance so the peer is already bound
				// while construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Rennedor keeps its own cb_getDeepLink, separate from the outer class's field with
			/// the same name, because the two register different Java methods.
			/// </summary>
			static Delegate GetGetDeepLinkHandler ()
			{
				if (cb_getDeepLink == null)
					cb_getDeepLink = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeepLink);
				return cb_getDeepLink;
			}

			/// <summary>
			/// Resolves native__this to a Rennedor rather than to the outer payload, so the
			/// override of the nested class is the one used.
			/// </summary>
			static IntPtr n_GetDeepLink (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.DeepLink);
			}

			public virtual unsafe string DeepLink {
				[global::Android.Runtime.Register ("getDeepLink", "()Ljava/lang/String;", "GetGetDeepLinkHandler")]
				get {
					// DeepLink, RichPushUrl, SendingKey and WebUrl each query this Rennedor object, not
					// the outer payload.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDeepLink.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Built once on first request; it is named in the Register attribute on IsSilent.
			/// </summary>
			static Delegate GetIsSilentHandler ()
			{
				if (cb_isSilent == null)
					cb_isSilent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSilent);
				return cb_isSilent;
			}

			/// <summary>
			/// Returns the managed bool to Java with no reference handling.
			/// </summary>
			static bool n_IsSilent (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.IsSilent;
			}

			public virtual unsafe bool IsSilent {
				[global::Android.Runtime.Register ("isSilent", "()Z", "GetIsSilentHandler")]
				get {
					// Reads the Java boolean from isSilent directly.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSilent.()Z", this, null);
				}
			}

			static Delegate GetGetRichPushUrlHandler ()
			{
				if (cb_getRichPushUrl == null)
					cb_getRichPushUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRichPushUrl);
				return cb_getRichPushUrl;
			}

			/// <summary>
			/// Same path as n_GetDeepLink in this class, for RichPushUrl.
			/// </summary>
			static IntPtr n_GetRichPushUrl (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.RichPushUrl);
			}

			public virtual unsafe string RichPushUrl {
				[global::Android.Runtime.Register ("getRichPushUrl", "()Ljava/lang/String;", "GetGetRichPushUrlHandler")]
				get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRichPushUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Built once on first request; it is named in the Register attribute on SendingKey.
			/// </summary>
			static Delegate GetGetSendingKeyHandler ()
			{
				if (cb_getSendingKey == null)
					cb_getSendingKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSendingKey);
				return cb_getSendingKey;
			}

			/// <summary>
			/// Same path as n_GetDeepLink in this class, for SendingKey.
			/// </summary>
			static IntPtr n_GetSendingKey (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.SendingKey);
			}

			public virtual unsafe string SendingKey {
				[global::Android.Runtime.Register ("getSendingKey", "()Ljava/lang/String;", "GetGetSendingKeyHandler")]
				get {
					// SendingKey is returned as the Java string with no checks or conversion.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSendingKey.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetGetWebUrlHandler ()
			{
				if (cb_getWebUrl == null)
					cb_getWebUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWebUrl);
				return cb_getWebUrl;
			}

			/// <summary>
			/// Same path as n_GetDeepLink in this class, for WebUrl.
			/// </summary>
			static IntPtr n_GetWebUrl (IntPtr jnienv, IntPtr native__this)
			{
				global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.NewString (__this.WebUrl);
			}

			public virtual unsafe string WebUrl {
				[global::Android.Runtime.Register ("getWebUrl", "()Ljava/lang/String;", "GetGetWebUrlHandler")]
				get {
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getWebUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Binds Rennedor lookups to the nested Java class PushNotificationPayload$Rennedor.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/models/PushNotificationPayload$Rennedor", typeof (global::IxdaRia.Android.Models.PushNotificationPayload.Rennedor));
		}
	}
}
