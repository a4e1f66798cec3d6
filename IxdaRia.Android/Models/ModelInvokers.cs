/*
 * Wraps Java objects that implement the SDK's model interfaces (Channel, Tag, PushNotification and
 * its rich, web and deep forms), so managed code can read them through IChannel, ITag and the
 * notification interfaces. Each wrapper checks at construction that the handle implements its
 * interface, then holds a global reference to the object's concrete class. Every getter resolves
 * its Java method ID on that class the first time it is read and stores it in an instance field.
 * It then calls the Java method on every access, so no value is kept on the managed side. The
 * three notification subclasses inherit the base check, the class reference and the getters, and
 * add one string getter each.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Models {

	/// <summary>
	/// Wraps a Java object implementing com/ixdaria/models/Channel. The same prelude serves every
	/// model invoker here: the runtime class is looked up once and each getter caches its method ID.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/Channel", DoNotGenerateAcw=true)]
	internal class IChannelInvoker : global::Java.Lang.Object, IChannel {
		/// <summary>
		/// Peer members keyed on the interface name; they supply the interface's class handle for
		/// Validate and the managed type for ThresholdType.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/models/Channel", typeof (IChannelInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Answers with the wrapped object's own class rather than with the interface's class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class; method IDs are looked up on it.
		/// </summary>
		protected IntPtr class_ref;

		/// <summary>
		/// Runs inside the base-constructor call, before the handle is stored, so an object that
		/// does not implement Channel throws InvalidCastException and is never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.models.Channel"));
			return handle;
		}

		/// <summary>
		/// Zeroing after the delete makes a repeated Dispose skip it; the class reference goes
		/// before base.Dispose releases the object.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChannelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that ends with the current JNI frame; the
			// global copy outlives it, and the local one is freed right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Zero until Name is first read; the lookup happens once per wrapper instance, not once
		/// per class.
		/// </summary>
		IntPtr id_getName;
		public unsafe string Name {
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// With TransferLocalRef, GetString converts the returned Java string and releases
				// its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/ixdaria/models/Tag", DoNotGenerateAcw=true)]
	internal class ITagInvoker : global::Java.Lang.Object, ITag {
		/// <summary>
		/// Same layout as IChannelInvoker, but checked against com/ixdaria/models/Tag.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/models/Tag", typeof (ITagInvoker));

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
		/// Global reference to the wrapped object's own class; method IDs are looked up on it.
		/// </summary>
		protected IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.models.Tag"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Same class-reference setup as IChannelInvoker; Key and Value each resolve their own
		/// method ID on first read.
		/// </summary>
		public ITagInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_getKey;
		public unsafe string Key {
			get {
				if (id_getKey == IntPtr.Zero)
					id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getValue;
		public unsafe string Value {
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()Ljava/lang/String;");
				// Each read calls getValue again across JNI; reading Key and then Value costs two
				// Java calls.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/ixdaria/models/PushNotification", DoNotGenerateAcw=true)]
	internal class IPushNotificationInvoker : global::Java.Lang.Object, IPushNotification {
		/// <summary>
		/// Base wrapper for notifications; its constructor, Validate, class_ref and getters also
		/// serve the rich, web and deep wrappers.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/models/PushNotification", typeof (IPushNotificationInvoker));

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
		/// Global reference to the wrapped object's own class; method IDs are looked up on it.
		/// </summary>
		protected IntPtr class_ref;

		/// <summary>
		/// Checks against com/ixdaria/models/PushNotification; the derived wrappers pass their
		/// handles through this same check.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.models.PushNotification"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPushNotificationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_getCreatedDate;
		public unsafe global::Java.Util.Date CreatedDate {
			get {
				if (id_getCreatedDate == IntPtr.Zero)
					id_getCreatedDate = JNIEnv.GetMethodID (class_ref, "getCreatedDate", "()Ljava/util/Date;");
				// GetObject with TransferLocalRef takes over the returned local reference and
				// wraps it as a Java.Util.Date peer, not a DateTime.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCreatedDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getCustomData;
		public unsafe string CustomData {
			get {
				if (id_getCustomData == IntPtr.Zero)
					id_getCustomData = JNIEnv.GetMethodID (class_ref, "getCustomData", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCustomData), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_hasVibration;
		public unsafe bool HasVibration {
			get {
				if (id_hasVibration == IntPtr.Zero)
					id_hasVibration = JNIEnv.GetMethodID (class_ref, "hasVibration", "()Z");
				// The Java boolean (Z) comes back as a value, so no reference is created and
				// nothing needs releasing.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasVibration);
			}
		}

		IntPtr id_getIconAlias;
		public unsafe string IconAlias {
			get {
				if (id_getIconAlias == IntPtr.Zero)
					id_getIconAlias = JNIEnv.GetMethodID (class_ref, "getIconAlias", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIconAlias), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getId;
		public unsafe long Id {
			get {
				if (id_getId == IntPtr.Zero)
					id_getId = JNIEnv.GetMethodID (class_ref, "getId", "()J");
				// getId returns a Java long (J), which maps directly to a 64-bit C# long.
				return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getId);
			}
		}

		IntPtr id_isOpened;
		public unsafe bool IsOpened {
			get {
				if (id_isOpened == IntPtr.Zero)
					id_isOpened = JNIEnv.GetMethodID (class_ref, "isOpened", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isOpened);
			}
		}

		IntPtr id_isSilent;
		public unsafe bool IsSilent {
			get {
				if (id_isSilent == IntPtr.Zero)
					id_isSilent = JNIEnv.GetMethodID (class_ref, "isSilent", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isSilent);
			}
		}

		IntPtr id_getLedColor;
		public unsafe string LedColor {
			get {
				if (id_getLedColor == IntPtr.Zero)
					id_getLedColor = JNIEnv.GetMethodID (class_ref, "getLedColor", "()Ljava/lang/String;");
				// The colour comes back as the plain string Java returns; nothing here parses it.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLedColor), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getMessage;
		public unsafe string Message {
			get {
				if (id_getMessage == IntPtr.Zero)
					id_getMessage = JNIEnv.GetMethodID (class_ref, "getMessage", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getMessage), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getSendingKey;
		public unsafe string SendingKey {
			get {
				if (id_getSendingKey == IntPtr.Zero)
					id_getSendingKey = JNIEnv.GetMethodID (class_ref, "getSendingKey", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSendingKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getSoundAlias;
		public unsafe string SoundAlias {
			get {
				if (id_getSoundAlias == IntPtr.Zero)
					id_getSoundAlias = JNIEnv.GetMethodID (class_ref, "getSoundAlias", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSoundAlias), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getTitle;
		public unsafe string Title {
			get {
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				// Like every getter in this class, Title calls Java again on each read; keep a
				// local copy when it is used repeatedly.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	/// <summary>
	/// Rich, web and deep invokers reuse the base getters of IPushNotificationInvoker and add their own.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/models/RichPushNotification", DoNotGenerateAcw=true)]
	internal class IRichPushNotificationInvoker : IPushNotificationInvoker, IRichPushNotification {
		/// <summary>
		/// Hides the base _members so that JniPeerMembers reports the RichPushNotification type,
		/// while the inherited Validate and class_ref still serve this wrapper.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/models/RichPushNotification", typeof (IRichPushNotificationInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Runs the base constructor, so the handle is checked against PushNotification and
		/// class_ref points to the object's concrete class.
		/// </summary>
		public IRichPushNotificationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// This field is separate from the web wrapper's id_getUrl; it is resolved on the inherited
		/// class_ref when Url is first read.
		/// </summary>
		IntPtr id_getUrl;
		public unsafe string Url {
			get {
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/ixdaria/models/WebPushNotification", DoNotGenerateAcw=true)]
	internal class IWebPushNotificationInvoker : IPushNotificationInvoker, IWebPushNotification {
		/// <summary>
		/// Same pattern as the rich wrapper, keyed on com/ixdaria/models/WebPushNotification.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/models/WebPushNotification", typeof (IWebPushNotificationInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Base constructor does the check and the class lookup; nothing more is needed here.
		/// </summary>
		public IWebPushNotificationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		IntPtr id_getUrl;
		public unsafe string Url {
			get {
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/ixdaria/models/DeepPushNotification", DoNotGenerateAcw=true)]
	internal class IDeepPushNotificationInvoker : IPushNotificationInvoker, IDeepPushNotification {
		/// <summary>
		/// Same pattern as the rich and web wrappers, keyed on
		/// com/ixdaria/models/DeepPushNotification.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/models/DeepPushNotification", typeof (IDeepPushNotificationInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public IDeepPushNotificationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Resolved on the inherited class_ref the first time Link is read, then reused by this
		/// instance.
		/// </summary>
		IntPtr id_getLink;
		public unsafe string Link {
			get {
				if (id_getLink == IntPtr.Zero)
					id_getLink = JNIEnv.GetMethodID (class_ref, "getLink", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLink), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
