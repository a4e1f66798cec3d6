/*
 * Lets managed code call a Java object that implements com.ixdaria.ChannelManager through
 * IChannelManager, and lets Java call a managed implementation through static n_ entry points.
 * Each IChannelManager member is forwarded to the Java method with the same name and a matching
 * JNI signature. Construction first checks the handle against the interface class, then keeps a
 * global reference to the object's own class in class_ref. Each outgoing call looks up its method
 * ID against class_ref on first use and caches it per instance. It then packs its arguments into a
 * stack JValue buffer, calls through JNI and frees any local references it created. String arrays
 * are copied back after the call in both directions, so element changes made by the callee reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IxdaRia.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.ixdaria']/interface[@name='ChannelManager']"
	[global::Android.Runtime.Register ("com/ixdaria/ChannelManager", DoNotGenerateAcw=true)]
	internal class IChannelManagerInvoker : global::Java.Lang.Object, global::IxdaRia.Android.IChannelManager {

		/// <summary>
		/// Lets managed code use a Java object implementing com/ixdaria/ChannelManager through
		/// IChannelManager. Each Java method has two halves. A managed member looks up the Java
		/// method by name and JNI signature and calls it. A static n_ method, reached through a
		/// cached delegate, lets Java call into a managed IChannelManager. _members is shared by
		/// all instances and ties the Java type name to this managed type.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/ixdaria/ChannelManager", typeof (IChannelManagerInvoker));

		/// <summary>
		/// Handle of the com/ixdaria/ChannelManager interface class held by _members. Validate
		/// tests incoming objects against it, while method IDs are looked up on class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own runtime class. It is set in the constructor
		/// and released in Dispose, and every GetMethodID call below takes it as the class
		/// argument.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the shared static _members rather than a per-instance set, so every invoker uses
		/// one JNI type description.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class held in class_ref, not the interface class behind
		/// java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is IChannelManagerInvoker itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the inherited GetObject with a version typed as IChannelManager. The transfer
		/// value tells the runtime whether the caller's JNI reference passes to the returned
		/// wrapper or stays with the caller.
		/// </summary>
		public static new global::IxdaRia.Android.IChannelManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (handle, transfer);
		}

		/// <summary>
		/// Returns the handle unchanged when the check passes, so it can be used inline inside the
		/// constructor's base call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The check runs against java_class_ref, the interface itself. The error message names
			// the object's actual Java class so the mismatch is visible.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.ChannelManager"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before base disposal runs.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check skips the delete when no reference was made or it was already freed.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field after the delete makes a second Dispose skip it instead of
			// deleting the same global reference twice.
			this.class_ref = IntPtr.Zero;
			// Base disposal runs last, after the class reference this type owns has been released.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor receives the handle. A Java object that does
		/// not implement com.ixdaria.ChannelManager therefore throws InvalidCastException and is
		/// never wrapped.
		/// </summary>
		public IChannelManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets class_ref outlive the constructor and serve
			// method lookups made by later calls.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Once the global reference exists, the local one is freed at once so it does not
			// occupy a slot in the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Delegate wrapping n_GetApplicationChannels. It is built on the first request and kept in
		/// a static field, so later requests get the same instance and it stays reachable while the
		/// type is loaded.
		/// </summary>
		static Delegate cb_getApplicationChannels;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate lazily with JNINativeWrapper.CreateDelegate. The Func shape (env,
		/// this) returning IntPtr matches the Java signature ()Ljava/util/List;.
		/// </summary>
		static Delegate GetGetApplicationChannelsHandler ()
		{
			if (cb_getApplicationChannels == null)
				cb_getApplicationChannels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationChannels);
			return cb_getApplicationChannels;
		}

		/// <summary>
		/// Entry point when Java calls getApplicationChannels() on a managed implementation. jnienv
		/// is the calling thread's JNI environment, and native__this is the Java peer of the
		/// managed object.
		/// </summary>
		static IntPtr n_GetApplicationChannels (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller. The trailing !
			// only silences the nullable warning and adds no runtime check.
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed list into a Java list and returns a new local
			// reference, which becomes the Java method's return value.
			return global::Android.Runtime.JavaList<global::IxdaRia.Android.Models.IChannel>.ToLocalJniHandle (__this.ApplicationChannels);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the ID of getApplicationChannels()Ljava/util/List;. IntPtr.Zero
		/// means it has not been looked up yet.
		/// </summary>
		IntPtr id_getApplicationChannels;
		public global::System.Collections.Generic.IList<global::IxdaRia.Android.Models.IChannel> ApplicationChannels {
			get {
				// Only the first read on this instance pays for GetMethodID; later reads reuse the
				// cached ID.
				if (id_getApplicationChannels == IntPtr.Zero)
					id_getApplicationChannels = JNIEnv.GetMethodID (class_ref, "getApplicationChannels", "()Ljava/util/List;");
				// CallObjectMethod returns a local reference to the Java list, and
				// TransferLocalRef hands it to the JavaList wrapper, so the getter deletes nothing
				// itself. Each read makes a fresh Java call and a new wrapper rather than
				// returning a stored list.
				return global::Android.Runtime.JavaList<global::IxdaRia.Android.Models.IChannel>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getApplicationChannels), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy, static delegate cache as for getApplicationChannels, here for
		/// n_GetSubscribedChannels.
		/// </summary>
		static Delegate cb_getSubscribedChannels;
#pragma warning disable 0169
		static Delegate GetGetSubscribedChannelsHandler ()
		{
			if (cb_getSubscribedChannels == null)
				cb_getSubscribedChannels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubscribedChannels);
			return cb_getSubscribedChannels;
		}

		/// <summary>
		/// Java-to-managed path for getSubscribedChannels(). It wraps the peer without taking
		/// ownership, reads SubscribedChannels and returns the result to Java as a new local list
		/// reference.
		/// </summary>
		static IntPtr n_GetSubscribedChannels (IntPtr jnienv, IntPtr native__this)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::IxdaRia.Android.Models.IChannel>.ToLocalJniHandle (__this.SubscribedChannels);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the ID of getSubscribedChannels()Ljava/util/List;, filled on
		/// first read.
		/// </summary>
		IntPtr id_getSubscribedChannels;
		public global::System.Collections.Generic.IList<global::IxdaRia.Android.Models.IChannel> SubscribedChannels {
			get {
				if (id_getSubscribedChannels == IntPtr.Zero)
					id_getSubscribedChannels = JNIEnv.GetMethodID (class_ref, "getSubscribedChannels", "()Ljava/util/List;");
				// As with ApplicationChannels, TransferLocalRef gives the JavaList wrapper
				// ownership of the returned local reference.
				return global::Android.Runtime.JavaList<global::IxdaRia.Android.Models.IChannel>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSubscribedChannels), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the (Callback, String[]) form of addSubscribedChannels. The field
		/// name spells out the JNI parameter list so it stays apart from the List and array-only
		/// overloads.
		/// </summary>
		static Delegate cb_addSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Action shape (env, this, callback, array) has no result, matching the void return in
		/// (Lcom/ixdaria/Callback;[Ljava/lang/String;)V.
		/// </summary>
		static Delegate GetAddSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler ()
		{
			if (cb_addSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ == null)
				cb_addSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_);
			return cb_addSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for addSubscribedChannels(Callback, String[]). Each argument is
		/// converted to its managed form before the managed implementation runs.
		/// </summary>
		static void n_AddSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java callback object as ICallback without taking ownership of the caller's
			// reference.
			global::IxdaRia.Android.ICallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java String[] into a new managed string[], so the managed
			// implementation works on a copy rather than on the Java array.
			string[]? p1 = (string[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			// p1! only silences the nullable warning; whatever GetArray produced, null included,
			// is passed on unchecked.
			__this.AddSubscribedChannels (p0, p1!);
			// After the implementation returns, its edits to the managed copy are written back
			// into the Java array so the Java caller sees them. With a null copy there is nothing
			// to write back.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for addSubscribedChannels with the signature
		/// (Lcom/ixdaria/Callback;[Ljava/lang/String;)V.
		/// </summary>
		IntPtr id_addSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
		/// <summary>
		/// With params, callers can list names directly. AddSubscribedChannels(cb, "a", "b") passes
		/// a 2-element array, and AddSubscribedChannels(cb) passes an empty one. Only an explicit
		/// null makes p1 null.
		/// </summary>
		public unsafe void AddSubscribedChannels (global::IxdaRia.Android.ICallback? p0, params string[]? p1)
		{
			if (id_addSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ == IntPtr.Zero)
				id_addSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addSubscribedChannels", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V");
			// NewArray builds a Java String[] copy of the managed array as a local reference.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// Two stack JValue slots in signature order: the callback first, then the array.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_addSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_, __args);
			// Java may change the array's elements, so they are copied back into p1 after the call
			// and the local array reference is then freed. When p1 was null, neither step runs.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the (Callback, List) form of addSubscribedChannels.
		/// </summary>
		static Delegate cb_addSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetAddSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_Handler ()
		{
			if (cb_addSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ == null)
				cb_addSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_);
			return cb_addSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for addSubscribedChannels(Callback, List).
		/// </summary>
		static void n_AddSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.ICallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle with DoNotTransfer wraps the caller's Java list without taking its
			// reference. Unlike the array form, no copy-back step follows.
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddSubscribedChannels (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_addSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
		/// <summary>
		/// List overload with a callback: the list is converted, passed and released within this
		/// one call.
		/// </summary>
		public unsafe void AddSubscribedChannels (global::IxdaRia.Android.ICallback? p0, global::System.Collections.Generic.IList<string> p1)
		{
			if (id_addSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ == IntPtr.Zero)
				id_addSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "addSubscribedChannels", "(Lcom/ixdaria/Callback;Ljava/util/List;)V");
			// ToLocalJniHandle produces a Java list local reference from p1.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_addSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_, __args);
			// The list reference is deleted unconditionally, unlike the array overloads, which
			// delete only when the managed array was non-null.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the array-only addSubscribedChannels. Its Java form returns boolean,
		/// so the Func ends in bool.
		/// </summary>
		static Delegate cb_addSubscribedChannels_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddSubscribedChannels_arrayLjava_lang_String_Handler ()
		{
			if (cb_addSubscribedChannels_arrayLjava_lang_String_ == null)
				cb_addSubscribedChannels_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddSubscribedChannels_arrayLjava_lang_String_);
			return cb_addSubscribedChannels_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for addSubscribedChannels(String[]) returning boolean. The result
		/// is held in __ret while the managed array is copied back, then returned to Java.
		/// </summary>
		static bool n_AddSubscribedChannels_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string[]? p0 = (string[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			var __ret = __this.AddSubscribedChannels (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_addSubscribedChannels_arrayLjava_lang_String_;
		/// <summary>
		/// Array-only overload that returns the Java method's boolean. For
		/// AddSubscribedChannels("x"), the single JValue slot carries a 1-element Java array.
		/// </summary>
		public unsafe bool AddSubscribedChannels (params string[]? p0)
		{
			if (id_addSubscribedChannels_arrayLjava_lang_String_ == IntPtr.Zero)
				id_addSubscribedChannels_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addSubscribedChannels", "([Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result is captured before the copy-back and delete, so the cleanup cannot alter
			// what is returned.
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_addSubscribedChannels_arrayLjava_lang_String_, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the List-only addSubscribedChannels returning boolean.
		/// </summary>
		static Delegate cb_addSubscribedChannels_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetAddSubscribedChannels_Ljava_util_List_Handler ()
		{
			if (cb_addSubscribedChannels_Ljava_util_List_ == null)
				cb_addSubscribedChannels_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddSubscribedChannels_Ljava_util_List_);
			return cb_addSubscribedChannels_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for addSubscribedChannels(List). It wraps the Java list without
		/// ownership and returns the managed boolean straight to Java.
		/// </summary>
		static bool n_AddSubscribedChannels_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.AddSubscribedChannels (p0);
		}
#pragma warning restore 0169

		IntPtr id_addSubscribedChannels_Ljava_util_List_;
		/// <summary>
		/// List-only overload: it converts p0 to a Java list, calls the boolean method and frees
		/// the list reference before returning the result.
		/// </summary>
		public unsafe bool AddSubscribedChannels (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_addSubscribedChannels_Ljava_util_List_ == IntPtr.Zero)
				id_addSubscribedChannels_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "addSubscribedChannels", "(Ljava/util/List;)Z");
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_addSubscribedChannels_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getApplicationChannels(ResultCallback). It shares its Java name with
		/// the list getter but has a different JNI signature, and so has its own fields.
		/// </summary>
		static Delegate cb_getApplicationChannels_Lcom_ixdaria_ResultCallback_;
#pragma warning disable 0169
		static Delegate GetGetApplicationChannels_Lcom_ixdaria_ResultCallback_Handler ()
		{
			if (cb_getApplicationChannels_Lcom_ixdaria_ResultCallback_ == null)
				cb_getApplicationChannels_Lcom_ixdaria_ResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetApplicationChannels_Lcom_ixdaria_ResultCallback_);
			return cb_getApplicationChannels_Lcom_ixdaria_ResultCallback_;
		}

		/// <summary>
		/// Java-to-managed path for getApplicationChannels(ResultCallback). Only the callback is
		/// converted, and the void managed call returns nothing to Java.
		/// </summary>
		static void n_GetApplicationChannels_Lcom_ixdaria_ResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.IResultCallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IResultCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.GetApplicationChannels (p0);
		}
#pragma warning restore 0169

		IntPtr id_getApplicationChannels_Lcom_ixdaria_ResultCallback_;
		/// <summary>
		/// Callback form of GetApplicationChannels. The call itself returns no channel list.
		/// </summary>
		public unsafe void GetApplicationChannels (global::IxdaRia.Android.IResultCallback? p0)
		{
			if (id_getApplicationChannels_Lcom_ixdaria_ResultCallback_ == IntPtr.Zero)
				id_getApplicationChannels_Lcom_ixdaria_ResultCallback_ = JNIEnv.GetMethodID (class_ref, "getApplicationChannels", "(Lcom/ixdaria/ResultCallback;)V");
			JValue* __args = stackalloc JValue [1];
			// The callback is passed as its existing Java object reference, so no local reference
			// is created here and none needs freeing afterwards.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_getApplicationChannels_Lcom_ixdaria_ResultCallback_, __args);
		}

		/// <summary>
		/// Delegate cache for getSubscribedChannels(ResultCallback).
		/// </summary>
		static Delegate cb_getSubscribedChannels_Lcom_ixdaria_ResultCallback_;
#pragma warning disable 0169
		static Delegate GetGetSubscribedChannels_Lcom_ixdaria_ResultCallback_Handler ()
		{
			if (cb_getSubscribedChannels_Lcom_ixdaria_ResultCallback_ == null)
				cb_getSubscribedChannels_Lcom_ixdaria_ResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetSubscribedChannels_Lcom_ixdaria_ResultCallback_);
			return cb_getSubscribedChannels_Lcom_ixdaria_ResultCallback_;
		}

		/// <summary>
		/// Java-to-managed path for getSubscribedChannels(ResultCallback), converting only the
		/// callback.
		/// </summary>
		static void n_GetSubscribedChannels_Lcom_ixdaria_ResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.IResultCallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IResultCallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.GetSubscribedChannels (p0);
		}
#pragma warning restore 0169

		IntPtr id_getSubscribedChannels_Lcom_ixdaria_ResultCallback_;
		/// <summary>
		/// Void callback form of GetSubscribedChannels, with a method ID kept apart from the list
		/// getter's.
		/// </summary>
		public unsafe void GetSubscribedChannels (global::IxdaRia.Android.IResultCallback? p0)
		{
			if (id_getSubscribedChannels_Lcom_ixdaria_ResultCallback_ == IntPtr.Zero)
				id_getSubscribedChannels_Lcom_ixdaria_ResultCallback_ = JNIEnv.GetMethodID (class_ref, "getSubscribedChannels", "(Lcom/ixdaria/ResultCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_getSubscribedChannels_Lcom_ixdaria_ResultCallback_, __args);
		}

		/// <summary>
		/// Delegate cache for isSubscribedToChannel(String) returning boolean.
		/// </summary>
		static Delegate cb_isSubscribedToChannel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsSubscribedToChannel_Ljava_lang_String_Handler ()
		{
			if (cb_isSubscribedToChannel_Ljava_lang_String_ == null)
				cb_isSubscribedToChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsSubscribedToChannel_Ljava_lang_String_);
			return cb_isSubscribedToChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for isSubscribedToChannel(String).
		/// </summary>
		static bool n_IsSubscribedToChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string. The ! adds no null check, so
			// a null Java argument is not rejected here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSubscribedToChannel (p0);
		}
#pragma warning restore 0169

		IntPtr id_isSubscribedToChannel_Ljava_lang_String_;
		/// <summary>
		/// Boolean check for one channel name, sent as a single Java string.
		/// </summary>
		public unsafe bool IsSubscribedToChannel (string? p0)
		{
			if (id_isSubscribedToChannel_Ljava_lang_String_ == IntPtr.Zero)
				id_isSubscribedToChannel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "isSubscribedToChannel", "(Ljava/lang/String;)Z");
			// NewString creates a local Java string reference for p0, which has to be released
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_isSubscribedToChannel_Ljava_lang_String_, __args);
			// Freed after the result is read, so the boolean in __ret is unaffected.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for isSubscribedToChannel(String, ResultCallback).
		/// </summary>
		static Delegate cb_isSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
#pragma warning disable 0169
		static Delegate GetIsSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_Handler ()
		{
			if (cb_isSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ == null)
				cb_isSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_IsSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_);
			return cb_isSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
		}

		/// <summary>
		/// Java-to-managed path for isSubscribedToChannel(String, ResultCallback). The string is
		/// copied to managed form and the callback wrapped, neither taking ownership of the
		/// caller's references.
		/// </summary>
		static void n_IsSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.IResultCallback? p1 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IResultCallback> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.IsSubscribedToChannel (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_isSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
		/// <summary>
		/// Void form that takes a callback along with the channel name. Its method ID field is
		/// separate from that of the boolean overload.
		/// </summary>
		public unsafe void IsSubscribedToChannel (string? p0, global::IxdaRia.Android.IResultCallback? p1)
		{
			if (id_isSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ == IntPtr.Zero)
				id_isSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ = JNIEnv.GetMethodID (class_ref, "isSubscribedToChannel", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V");
			// The string slot comes first and the callback second, matching
			// "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V". The string's local reference is
			// freed once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_isSubscribedToChannel_Ljava_lang_String_Lcom_ixdaria_ResultCallback_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for removeAllSubscribedChannels() returning boolean. The Func carries
		/// only env and this because the Java method takes no arguments.
		/// </summary>
		static Delegate cb_removeAllSubscribedChannels;
#pragma warning disable 0169
		static Delegate GetRemoveAllSubscribedChannelsHandler ()
		{
			if (cb_removeAllSubscribedChannels == null)
				cb_removeAllSubscribedChannels = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RemoveAllSubscribedChannels);
			return cb_removeAllSubscribedChannels;
		}

		/// <summary>
		/// Java-to-managed path for removeAllSubscribedChannels(). No argument conversion takes
		/// place; only the boolean result crosses back.
		/// </summary>
		static bool n_RemoveAllSubscribedChannels (IntPtr jnienv, IntPtr native__this)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RemoveAllSubscribedChannels ();
		}
#pragma warning restore 0169

		IntPtr id_removeAllSubscribedChannels;
		/// <summary>
		/// With no arguments, no JValue buffer is needed, and the method is not marked unsafe.
		/// </summary>
		public bool RemoveAllSubscribedChannels ()
		{
			if (id_removeAllSubscribedChannels == IntPtr.Zero)
				id_removeAllSubscribedChannels = JNIEnv.GetMethodID (class_ref, "removeAllSubscribedChannels", "()Z");
			// Uses the CallBooleanMethod overload that takes no argument array.
			return JNIEnv.CallBooleanMethod  (Handle, id_removeAllSubscribedChannels);
		}

		/// <summary>
		/// Delegate cache for removeAllSubscribedChannels(Callback).
		/// </summary>
		static Delegate cb_removeAllSubscribedChannels_Lcom_ixdaria_Callback_;
#pragma warning disable 0169
		static Delegate GetRemoveAllSubscribedChannels_Lcom_ixdaria_Callback_Handler ()
		{
			if (cb_removeAllSubscribedChannels_Lcom_ixdaria_Callback_ == null)
				cb_removeAllSubscribedChannels_Lcom_ixdaria_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveAllSubscribedChannels_Lcom_ixdaria_Callback_);
			return cb_removeAllSubscribedChannels_Lcom_ixdaria_Callback_;
		}

		/// <summary>
		/// Java-to-managed path for removeAllSubscribedChannels(Callback).
		/// </summary>
		static void n_RemoveAllSubscribedChannels_Lcom_ixdaria_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.ICallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAllSubscribedChannels (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeAllSubscribedChannels_Lcom_ixdaria_Callback_;
		/// <summary>
		/// Void callback form of RemoveAllSubscribedChannels. Only the callback's existing
		/// reference is passed, so nothing is freed afterwards.
		/// </summary>
		public unsafe void RemoveAllSubscribedChannels (global::IxdaRia.Android.ICallback? p0)
		{
			if (id_removeAllSubscribedChannels_Lcom_ixdaria_Callback_ == IntPtr.Zero)
				id_removeAllSubscribedChannels_Lcom_ixdaria_Callback_ = JNIEnv.GetMethodID (class_ref, "removeAllSubscribedChannels", "(Lcom/ixdaria/Callback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_removeAllSubscribedChannels_Lcom_ixdaria_Callback_, __args);
		}

		/// <summary>
		/// Delegate cache for removeSubscribedChannels(Callback, String[]).
		/// </summary>
		static Delegate cb_removeSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler ()
		{
			if (cb_removeSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ == null)
				cb_removeSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_);
			return cb_removeSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for removeSubscribedChannels(Callback, String[]). The array is
		/// copied into managed form, passed on, then copied back into the Java array.
		/// </summary>
		static void n_RemoveSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.ICallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string[]? p1 = (string[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.RemoveSubscribedChannels (p0, p1!);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_removeSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
		/// <summary>
		/// Same marshaling as AddSubscribedChannels(ICallback, string[]), aimed at
		/// removeSubscribedChannels. RemoveSubscribedChannels(cb) with no names sends an empty Java
		/// array, not null.
		/// </summary>
		public unsafe void RemoveSubscribedChannels (global::IxdaRia.Android.ICallback? p0, params string[]? p1)
		{
			if (id_removeSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ == IntPtr.Zero)
				id_removeSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeSubscribedChannels", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_removeSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_, __args);
			// Copy-back and delete are skipped together when p1 is null.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for removeSubscribedChannels(Callback, List).
		/// </summary>
		static Delegate cb_removeSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetRemoveSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_Handler ()
		{
			if (cb_removeSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ == null)
				cb_removeSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_);
			return cb_removeSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for removeSubscribedChannels(Callback, List).
		/// </summary>
		static void n_RemoveSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.ICallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RemoveSubscribedChannels (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_removeSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
		/// <summary>
		/// List form with a callback; the Java list reference exists only for the duration of the
		/// call.
		/// </summary>
		public unsafe void RemoveSubscribedChannels (global::IxdaRia.Android.ICallback? p0, global::System.Collections.Generic.IList<string> p1)
		{
			if (id_removeSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ == IntPtr.Zero)
				id_removeSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeSubscribedChannels", "(Lcom/ixdaria/Callback;Ljava/util/List;)V");
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_removeSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for removeSubscribedChannels(String[]) returning boolean.
		/// </summary>
		static Delegate cb_removeSubscribedChannels_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveSubscribedChannels_arrayLjava_lang_String_Handler ()
		{
			if (cb_removeSubscribedChannels_arrayLjava_lang_String_ == null)
				cb_removeSubscribedChannels_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveSubscribedChannels_arrayLjava_lang_String_);
			return cb_removeSubscribedChannels_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for removeSubscribedChannels(String[]). The managed result is kept
		/// in __ret until the copy-back has finished.
		/// </summary>
		static bool n_RemoveSubscribedChannels_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string[]? p0 = (string[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			var __ret = __this.RemoveSubscribedChannels (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_removeSubscribedChannels_arrayLjava_lang_String_;
		/// <summary>
		/// Array-only removal that returns the Java boolean, with the same copy-back and
		/// conditional delete as the add form.
		/// </summary>
		public unsafe bool RemoveSubscribedChannels (params string[]? p0)
		{
			if (id_removeSubscribedChannels_arrayLjava_lang_String_ == IntPtr.Zero)
				id_removeSubscribedChannels_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeSubscribedChannels", "([Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_removeSubscribedChannels_arrayLjava_lang_String_, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Delegate cache for removeSubscribedChannels(List) returning boolean.
		/// </summary>
		static Delegate cb_removeSubscribedChannels_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetRemoveSubscribedChannels_Ljava_util_List_Handler ()
		{
			if (cb_removeSubscribedChannels_Ljava_util_List_ == null)
				cb_removeSubscribedChannels_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveSubscribedChannels_Ljava_util_List_);
			return cb_removeSubscribedChannels_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for removeSubscribedChannels(List).
		/// </summary>
		static bool n_RemoveSubscribedChannels_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveSubscribedChannels (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeSubscribedChannels_Ljava_util_List_;
		/// <summary>
		/// List-only removal returning the Java boolean; the list reference is freed before
		/// returning.
		/// </summary>
		public unsafe bool RemoveSubscribedChannels (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_removeSubscribedChannels_Ljava_util_List_ == IntPtr.Zero)
				id_removeSubscribedChannels_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeSubscribedChannels", "(Ljava/util/List;)Z");
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_removeSubscribedChannels_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setSubscribedChannels(Callback, String[]).
		/// </summary>
		static Delegate cb_setSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler ()
		{
			if (cb_setSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ == null)
				cb_setSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_);
			return cb_setSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setSubscribedChannels(Callback, String[]). It follows the same
		/// copy-in, call and copy-back order as the add and remove array forms.
		/// </summary>
		static void n_SetSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.ICallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string[]? p1 = (string[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.SetSubscribedChannels (p0, p1!);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		IntPtr id_setSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
		/// <summary>
		/// Array form with a callback for setSubscribedChannels. The four set overloads have the
		/// same four shapes as the add and remove groups and differ only in the Java method name.
		/// </summary>
		public unsafe void SetSubscribedChannels (global::IxdaRia.Android.ICallback? p0, params string[]? p1)
		{
			if (id_setSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSubscribedChannels", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_setSubscribedChannels_Lcom_ixdaria_Callback_arrayLjava_lang_String_, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for setSubscribedChannels(Callback, List).
		/// </summary>
		static Delegate cb_setSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_Handler ()
		{
			if (cb_setSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ == null)
				cb_setSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_);
			return cb_setSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for setSubscribedChannels(Callback, List).
		/// </summary>
		static void n_SetSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IxdaRia.Android.ICallback? p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetSubscribedChannels (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_;
		/// <summary>
		/// List form with a callback; the converted list is released right after the void call.
		/// </summary>
		public unsafe void SetSubscribedChannels (global::IxdaRia.Android.ICallback? p0, global::System.Collections.Generic.IList<string> p1)
		{
			if (id_setSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ == IntPtr.Zero)
				id_setSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setSubscribedChannels", "(Lcom/ixdaria/Callback;Ljava/util/List;)V");
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_setSubscribedChannels_Lcom_ixdaria_Callback_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for setSubscribedChannels(String[]) returning boolean.
		/// </summary>
		static Delegate cb_setSubscribedChannels_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSubscribedChannels_arrayLjava_lang_String_Handler ()
		{
			if (cb_setSubscribedChannels_arrayLjava_lang_String_ == null)
				cb_setSubscribedChannels_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetSubscribedChannels_arrayLjava_lang_String_);
			return cb_setSubscribedChannels_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setSubscribedChannels(String[]).
		/// </summary>
		static bool n_SetSubscribedChannels_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string[]? p0 = (string[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			var __ret = __this.SetSubscribedChannels (p0!);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setSubscribedChannels_arrayLjava_lang_String_;
		/// <summary>
		/// Array-only set that returns the Java boolean. SetSubscribedChannels() with no arguments
		/// sends an empty array.
		/// </summary>
		public unsafe bool SetSubscribedChannels (params string[]? p0)
		{
			if (id_setSubscribedChannels_arrayLjava_lang_String_ == IntPtr.Zero)
				id_setSubscribedChannels_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSubscribedChannels", "([Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_setSubscribedChannels_arrayLjava_lang_String_, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setSubscribedChannels(List) returning boolean.
		/// </summary>
		static Delegate cb_setSubscribedChannels_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetSubscribedChannels_Ljava_util_List_Handler ()
		{
			if (cb_setSubscribedChannels_Ljava_util_List_ == null)
				cb_setSubscribedChannels_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetSubscribedChannels_Ljava_util_List_);
			return cb_setSubscribedChannels_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for setSubscribedChannels(List).
		/// </summary>
		static bool n_SetSubscribedChannels_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IxdaRia.Android.IChannelManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IChannelManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SetSubscribedChannels (p0);
		}
#pragma warning restore 0169

		IntPtr id_setSubscribedChannels_Ljava_util_List_;
		/// <summary>
		/// List-only set. The signature string (Ljava/util/List;)Z has to match the Java method
		/// exactly, or the method lookup fails.
		/// </summary>
		public unsafe bool SetSubscribedChannels (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_setSubscribedChannels_Ljava_util_List_ == IntPtr.Zero)
				id_setSubscribedChannels_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setSubscribedChannels", "(Ljava/util/List;)Z");
			// The Java list built here is freed only after the boolean result is stored in __ret.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __ret = JNIEnv.CallBooleanMethod (Handle, id_setSubscribedChannels_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}
