/*
 * Exposes the static API of the Java class com/ixdaria/IxdaRia to managed code by calling its
 * methods through JNI. Every member goes through the shared _members table, which looks up the
 * Java class and its methods by a name-and-signature string, so each string passed to an Invoke
 * call must match the Java declaration exactly. String arguments become JNI local references
 * before a call and are deleted in a finally block afterwards. Returned strings and objects take
 * over the returned local reference. The getters read their values from the Java side each time
 * and nothing is cached here.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android {
	/// <summary>
	/// Maps this type to the existing Java class com/ixdaria/IxdaRia. DoNotGenerateAcw = true tells
	/// the Android build not to emit a Java wrapper class for it.
	/// </summary>
	[Register("com/ixdaria/IxdaRia", DoNotGenerateAcw = true)]
	public class IxdaRia : Java.Lang.Object {
		/// <summary>
		/// Single per-type JNI lookup table shared by every member below; it resolves the Java
		/// class and the method for each name-and-signature key it is given.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers("com/ixdaria/IxdaRia", typeof(IxdaRia));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members on each access; internal so other
		/// types in the assembly can use it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which member table to use when it makes JNI calls for
		/// this type.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's own Java class and managed type
		/// to the base class. The base class compares them with an instance's runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists. The transfer value says whether
		/// this wrapper takes over the passed reference or leaves it to the caller.
		/// </summary>
		protected IxdaRia(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		[Register(".ctor", "()V", "")]
		public unsafe IxdaRia() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// Handle is already set when the Java side created this object and is activating its
			// managed peer. In that case a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass be created as its own Java type rather
			// than as com/ixdaria/IxdaRia.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// StartCreateInstance returns a local reference. TransferLocalRef hands it to the
			// wrapper, so it is not deleted here.
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the instance allocated above. Both calls must use
			// the same signature string.
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		public static unsafe string Alias {
			[Register("getAlias", "()Ljava/lang/String;", "GetGetAliasHandler")]
			get {
				// Static call with no arguments. GetString consumes the returned local reference
				// through TransferLocalRef and turns a Java null into a null string.
				var result = _members.StaticMethods.InvokeObjectMethod("getAlias.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setAlias", "(Ljava/lang/String;)V", "GetSetAlias_Ljava_lang_String_Handler")]
			set {
				// NewString makes a JNI local reference for value, or IntPtr.Zero for null. The
				// finally block deletes it even if the Java setter throws.
				IntPtr nativeValue = JNIEnv.NewString(value);
				try {
					// The one argument lives on the stack only for the duration of this call, and
					// nothing keeps it after InvokeVoidMethod returns.
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeValue);
					_members.StaticMethods.InvokeVoidMethod("setAlias.(Ljava/lang/String;)V", args);
				} finally {
					JNIEnv.DeleteLocalRef(nativeValue);
				}
			}
		}

		/// <summary>
		/// No setter is bound here. Of this class's members, only the three- and four-argument
		/// Initialize overloads pass an application key to Java.
		/// </summary>
		public static unsafe string ApplicationKey {
			[Register("getApplicationKey", "()Ljava/lang/String;", "GetGetApplicationKeyHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getApplicationKey.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Of this class's members, only the four-argument Initialize overload passes a base API
		/// URL to Java.
		/// </summary>
		public static unsafe string BaseApiUrl {
			[Register("getBaseApiUrl", "()Ljava/lang/String;", "GetGetBaseApiUrlHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getBaseApiUrl.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// GetObject wraps the returned Java object in a managed IChannelManager and takes over its
		/// local reference. A null result yields null.
		/// </summary>
		public static unsafe IChannelManager ChannelManager {
			[Register("getChannelManager", "()Lcom/ixdaria/ChannelManager;", "GetGetChannelManagerHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getChannelManager.()Lcom/ixdaria/ChannelManager;", null);
				return Java.Lang.Object.GetObject<IChannelManager>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string DeviceKey {
			[Register("getDeviceKey", "()Ljava/lang/String;", "GetGetDeviceKeyHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getDeviceKey.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string GcmToken {
			[Register("getGcmToken", "()Ljava/lang/String;", "GetGetGcmTokenHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getGcmToken.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string Identifier {
			[Register("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getIdentifier.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setIdentifier", "(Ljava/lang/String;)V", "GetSetIdentifier_Ljava_lang_String_Handler")]
			set {
				IntPtr nativeValue = JNIEnv.NewString(value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(nativeValue);
					_members.StaticMethods.InvokeVoidMethod("setIdentifier.(Ljava/lang/String;)V", args);
				} finally {
					JNIEnv.DeleteLocalRef(nativeValue);
				}
			}
		}

		/// <summary>
		/// The boolean comes back as a JNI primitive, so unlike the string getters there is no
		/// reference to release.
		/// </summary>
		public static unsafe bool IsInitialized {
			[Register("isInitialized", "()Z", "GetIsInitializedHandler")]
			get {
				return _members.StaticMethods.InvokeBooleanMethod("isInitialized.()Z", null);
			}
		}

		public static unsafe string LimitedApiKey {
			[Register("getLimitedApiKey", "()Ljava/lang/String;", "GetGetLimitedApiKeyHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getLimitedApiKey.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The global:: prefix is required here. Inside class IxdaRia, a plain
		/// IxdaRia.Android.Location would resolve IxdaRia to this class instead of the namespace
		/// and fail to compile.
		/// </summary>
		public static unsafe global::IxdaRia.Android.Location.ILocationManager LocationManager {
			[Register("getLocationManager", "()Lcom/ixdaria/location/LocationManager;", "GetGetLocationManagerHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getLocationManager.()Lcom/ixdaria/location/LocationManager;", null);
				return Java.Lang.Object.GetObject<global::IxdaRia.Android.Location.ILocationManager>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe string Msisdn {
			[Register("getMsisdn", "()Ljava/lang/String;", "GetGetMsisdnHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getMsisdn.()Ljava/lang/String;", null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::IxdaRia.Android.Push.IPushNotificationManager PushNotificationManager {
			[Register("getPushNotificationManager", "()Lcom/ixdaria/push/PushNotificationManager;", "GetGetPushNotificationManagerHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getPushNotificationManager.()Lcom/ixdaria/push/PushNotificationManager;", null);
				return Java.Lang.Object.GetObject<global::IxdaRia.Android.Push.IPushNotificationManager>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::IxdaRia.Android.Sync.ISyncManager SyncManager {
			[Register("getSyncManager", "()Lcom/ixdaria/sync/SyncManager;", "GetGetSyncManagerHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getSyncManager.()Lcom/ixdaria/sync/SyncManager;", null);
				return Java.Lang.Object.GetObject<global::IxdaRia.Android.Sync.ISyncManager>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe ITagManager TagManager {
			[Register("getTagManager", "()Lcom/ixdaria/TagManager;", "GetGetTagManagerHandler")]
			get {
				var result = _members.StaticMethods.InvokeObjectMethod("getTagManager.()Lcom/ixdaria/TagManager;", null);
				return Java.Lang.Object.GetObject<ITagManager>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A null context is sent to Java as IntPtr.Zero instead of throwing here. No local strings
		/// are created, so this overload needs no finally block.
		/// </summary>
		[Register("initialize", "(Landroid/content/Context;)V", "")]
		public static unsafe void Initialize(Context context) {
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
			_members.StaticMethods.InvokeVoidMethod("initialize.(Landroid/content/Context;)V", args);
		}

		[Register("initialize", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Initialize(Context context, string applicationKey, string limitedApiKey) {
			// Each key becomes a JNI local reference, or IntPtr.Zero for null. The finally block
			// deletes both after the Java call returns or throws.
			IntPtr nativeApplicationKey = JNIEnv.NewString(applicationKey);
			IntPtr nativeLimitedApiKey = JNIEnv.NewString(limitedApiKey);
			try {
				// Argument slots must follow the JNI signature order: Context, then
				// applicationKey, then limitedApiKey.
				JniArgumentValue* args = stackalloc JniArgumentValue[3];
				args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
				args[1] = new JniArgumentValue(nativeApplicationKey);
				args[2] = new JniArgumentValue(nativeLimitedApiKey);
				_members.StaticMethods.InvokeVoidMethod("initialize.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", args);
			} finally {
				JNIEnv.DeleteLocalRef(nativeApplicationKey);
				JNIEnv.DeleteLocalRef(nativeLimitedApiKey);
			}
		}

		[Register("initialize", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Initialize(Context context, string applicationKey, string limitedApiKey, string baseApiUrl) {
			IntPtr nativeApplicationKey = JNIEnv.NewString(applicationKey);
			IntPtr nativeLimitedApiKey = JNIEnv.NewString(limitedApiKey);
			IntPtr nativeBaseApiUrl = JNIEnv.NewString(baseApiUrl);
			try {
				// Four slots in signature order: Context, applicationKey, limitedApiKey,
				// baseApiUrl. Swapping two strings would not be detected because they share a
				// type.
				JniArgumentValue* args = stackalloc JniArgumentValue[4];
				args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
				args[1] = new JniArgumentValue(nativeApplicationKey);
				args[2] = new JniArgumentValue(nativeLimitedApiKey);
				args[3] = new JniArgumentValue(nativeBaseApiUrl);
				_members.StaticMethods.InvokeVoidMethod("initialize.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", args);
			} finally {
				JNIEnv.DeleteLocalRef(nativeApplicationKey);
				JNIEnv.DeleteLocalRef(nativeLimitedApiKey);
				JNIEnv.DeleteLocalRef(nativeBaseApiUrl);
			}
		}

		[Register("removeMsisdn", "()V", "")]
		public static unsafe void RemoveMsisdn() {
			_members.StaticMethods.InvokeVoidMethod("removeMsisdn.()V", null);
		}

		[Register("removeMsisdn", "(Lcom/ixdaria/Callback;)V", "")]
		public static unsafe void RemoveMsisdn(ICallback callback) {
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// The callback is cast to Java.Lang.Object to reach its Handle, so a non-null
			// ICallback must be a Java-backed object or the cast throws InvalidCastException. A
			// null callback is passed to Java as IntPtr.Zero.
			args[0] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object) callback).Handle);
			_members.StaticMethods.InvokeVoidMethod("removeMsisdn.(Lcom/ixdaria/Callback;)V", args);
		}

		[Register("sendMsisdnVerificationPin", "(Ljava/lang/String;)V", "")]
		public static unsafe void SendMsisdnVerificationPin(string msisdn) {
			IntPtr nativeMsisdn = JNIEnv.NewString(msisdn);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeMsisdn);
				_members.StaticMethods.InvokeVoidMethod("sendMsisdnVerificationPin.(Ljava/lang/String;)V", args);
			} finally {
				JNIEnv.DeleteLocalRef(nativeMsisdn);
			}
		}

		[Register("sendMsisdnVerificationPin", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V", "")]
		public static unsafe void SendMsisdnVerificationPin(string msisdn, IResultCallback callback) {
			IntPtr nativeMsisdn = JNIEnv.NewString(msisdn);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(nativeMsisdn);
				// Same cast rule as in RemoveMsisdn: a non-null IResultCallback must be a
				// Java.Lang.Object, and null goes to Java as IntPtr.Zero.
				args[1] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod("sendMsisdnVerificationPin.(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V", args);
			} finally {
				JNIEnv.DeleteLocalRef(nativeMsisdn);
			}
		}

		/// <summary>
		/// No arguments and no return value, so nothing is allocated or released around the call.
		/// </summary>
		[Register("uninitialize", "()V", "")]
		public static unsafe void Uninitialize() {
			_members.StaticMethods.InvokeVoidMethod("uninitialize.()V", null);
		}

		[Register("verifyMsisdn", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void VerifyMsisdn(string msisdn, string pin) {
			IntPtr nativeMsisdn = JNIEnv.NewString(msisdn);
			IntPtr nativePin = JNIEnv.NewString(pin);
			try {
				// The msisdn goes first and the pin second, matching the (String;String)
				// signature. Both are strings, so a swapped order would reach Java unnoticed.
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(nativeMsisdn);
				args[1] = new JniArgumentValue(nativePin);
				_members.StaticMethods.InvokeVoidMethod("verifyMsisdn.(Ljava/lang/String;Ljava/lang/String;)V", args);
			} finally {
				JNIEnv.DeleteLocalRef(nativeMsisdn);
				JNIEnv.DeleteLocalRef(nativePin);
			}
		}

		[Register("verifyMsisdn", "(Ljava/lang/String;Ljava/lang/String;Lcom/ixdaria/Callback;)V", "")]
		public static unsafe void VerifyMsisdn(string msisdn, string pin, ICallback callback) {
			IntPtr nativeMsisdn = JNIEnv.NewString(msisdn);
			IntPtr nativePin = JNIEnv.NewString(pin);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue[3];
				args[0] = new JniArgumentValue(nativeMsisdn);
				args[1] = new JniArgumentValue(nativePin);
				args[2] = new JniArgumentValue(callback == null ? IntPtr.Zero : ((Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod("verifyMsisdn.(Ljava/lang/String;Ljava/lang/String;Lcom/ixdaria/Callback;)V", args);
			} finally {
				// Only the two strings created in this method are deleted. The callback's handle
				// belongs to its managed peer and must stay valid after the call.
				JNIEnv.DeleteLocalRef(nativeMsisdn);
				JNIEnv.DeleteLocalRef(nativePin);
			}
		}
	}
}
