/*
 * Lets managed code call a Java object that implements com.ixdaria.TagManager, and lets Java call
 * into a managed implementation of the same interface. Each Java method has two members. A public
 * wrapper looks up and caches a JNI method ID on the object's runtime class, turns managed
 * arguments into JNI references, makes the call and releases the references it made. A static n_
 * function, turned into a cached delegate by its Get...Handler method, turns incoming JNI handles
 * back into managed objects and forwards to the managed ITagManager. The constructor must run
 * first, because it pins the class reference that every method-ID lookup needs; Dispose releases
 * it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android {

/// <summary>
/// Managed wrapper for a Java object that implements com.ixdaria.TagManager. DoNotGenerateAcw stops
/// a Java callable wrapper from being produced for it, so instances only come from handles that
/// already exist on the Java side.
/// </summary>
[global::Android.Runtime.Register("com/ixdaria/TagManager", DoNotGenerateAcw=true)]
internal class ITagManagerInvoker : global::Java.Lang.Object, global::IxdaRia.Android.ITagManager {
	/// <summary>
	/// Shared by every instance and keyed by the interface's JNI name. java_class_ref reads the
	/// interface class from it, and Validate uses that class for its instance check. Method IDs, by
	/// contrast, are looked up on class_ref, the concrete class of each wrapped object.
	/// </summary>
	internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/ixdaria/TagManager", typeof (ITagManagerInvoker));
	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Returns the concrete runtime class of the wrapped object rather than the interface class. It
	/// reads IntPtr.Zero once Dispose has cleared class_ref.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Global reference to the wrapped object's concrete class, set once in the constructor and
	/// released in Dispose. Every id_ field below holds a method ID obtained from this class.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Hides the base GetObject so callers receive the interface type. The transfer value decides
	/// whether the returned peer takes over the handle or leaves it with the caller.
	/// </summary>
	public static new global::IxdaRia.Android.ITagManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (handle, transfer);
	}

	/// <summary>
	/// Checks against the interface class, so any Java object implementing com.ixdaria.TagManager
	/// passes, whatever its concrete class. On failure the message names the object's real Java
	/// class next to com.ixdaria.TagManager. For example, a handle to a java.lang.String fails with
	/// a message naming both classes.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.TagManager"));
		return handle;
	}

	/// <summary>
	/// Frees the class reference before the base disposes the object handle. Because the field is
	/// zeroed afterward, a second Dispose finds IntPtr.Zero and skips DeleteGlobalRef instead of
	/// deleting the same global reference twice.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	/// <summary>
	/// Validate runs inside the base constructor argument, so a handle whose object does not
	/// implement com.ixdaria.TagManager throws InvalidCastException before the base class takes
	/// ownership of it.
	/// </summary>
	public ITagManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference, which JNI keeps valid only for the current
		// native frame. It is promoted to a global reference so later method-ID lookups can use
		// it, and the local reference is released at once.
		IntPtr c = JNIEnv.GetObjectClass (Handle);
		class_ref = JNIEnv.NewGlobalRef (c);
		JNIEnv.DeleteLocalRef (c);
	}

	/// <summary>
	/// Each cb_ field caches one delegate per Java method, shared by all instances. The matching
	/// handler creates the delegate on first request and returns the same one afterward.
	/// </summary>
	static Delegate cb_getTags;
#pragma warning disable 0169
	/// <summary>
	/// The cast to Func&lt;IntPtr, IntPtr, IntPtr&gt; must match n_GetTags: the JNI environment,
	/// the receiver and an object-handle result.
	/// </summary>
	static Delegate GetGetTagsHandler ()
	{
		if (cb_getTags == null)
			cb_getTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTags);
		return cb_getTags;
	}

	static IntPtr n_GetTags (IntPtr jnienv, IntPtr native__this)
	{
		// Entry from Java for getTags(). The receiver handle belongs to the calling Java frame, so
		// it is looked up with DoNotTransfer and not released here.
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// A JNI method that returns an object hands back a reference, so the managed list becomes
		// a new local reference that the Java caller then receives.
		return global::Android.Runtime.JavaList<global::IxdaRia.Android.Models.ITag>.ToLocalJniHandle (__this.Tags);
	}
#pragma warning restore 0169

	/// <summary>
	/// Each id_ field is per instance and starts as IntPtr.Zero. The first call looks the method up
	/// on class_ref, and later calls reuse the stored ID.
	/// </summary>
	IntPtr id_getTags;
	public global::System.Collections.Generic.IList<global::IxdaRia.Android.Models.ITag> Tags {
		get {
			if (id_getTags == IntPtr.Zero)
				id_getTags = JNIEnv.GetMethodID (class_ref, "getTags", "()Ljava/util/List;");
			// The returned local reference goes to the JavaList wrapper with TransferLocalRef, so
			// the wrapper owns it and this getter must not delete it.
			return global::Android.Runtime.JavaList<global::IxdaRia.Android.Models.ITag>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getTags), JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate cb_addTags_arrayLandroid_util_Pair_;
#pragma warning disable 0169
	static Delegate GetAddTags_arrayLandroid_util_Pair_Handler ()
	{
		if (cb_addTags_arrayLandroid_util_Pair_ == null)
			cb_addTags_arrayLandroid_util_Pair_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddTags_arrayLandroid_util_Pair_);
		return cb_addTags_arrayLandroid_util_Pair_;
	}

	static bool n_AddTags_arrayLandroid_util_Pair_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// GetArray copies the Java array's elements into a new managed array. When it yields null,
		// the copy-back below is skipped.
		global::Android.Util.Pair[] p0 = (global::Android.Util.Pair[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Util.Pair));
		bool __ret = __this.AddTags (p0);
		// Writes the managed elements back into the Java array after the implementation runs, so
		// element changes it made reach the Java caller.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}
#pragma warning restore 0169

	IntPtr id_addTags_arrayLandroid_util_Pair_;
	/// <summary>
	/// Because p0 is params, AddTags(a, b) arrives here as a two-element array. The signature
	/// "([Landroid/util/Pair;)Z" is what tells this overload apart from the List one with the same
	/// Java name.
	/// </summary>
	public unsafe bool AddTags (params global::Android.Util.Pair[] p0)
	{
		if (id_addTags_arrayLandroid_util_Pair_ == IntPtr.Zero)
			id_addTags_arrayLandroid_util_Pair_ = JNIEnv.GetMethodID (class_ref, "addTags", "([Landroid/util/Pair;)Z"
			);
		// NewArray copies the managed elements into a Java array held through a local reference.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		// Slot 0 of the stack-allocated argument block carries the array reference, matching the
		// single parameter in the signature.
		bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_addTags_arrayLandroid_util_Pair_, __args);
		// Elements are copied back from the Java array so replacements made on the Java side show
		// in p0. The local array reference is deleted only in this branch, that is, when an array
		// was passed.
		if (p0 != null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		return __ret;
	}

	static Delegate cb_addTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_;
#pragma warning disable 0169
	static Delegate GetAddTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_Handler ()
	{
		if (cb_addTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ == null)
			cb_addTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_);
		return cb_addTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_;
	}

	static void n_AddTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The callback handle still belongs to the Java caller, so it is wrapped with
		// DoNotTransfer.
		global::IxdaRia.Android.ICallback p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		global::Android.Util.Pair[] p1 = (global::Android.Util.Pair[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Util.Pair));
		__this.AddTags (p0, p1);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	IntPtr id_addTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_;
	/// <summary>
	/// Void overload whose callback comes first in both the managed and JNI parameter order.
	/// Nothing is returned to the managed caller.
	/// </summary>
	public unsafe void AddTags (global::IxdaRia.Android.ICallback p0, params global::Android.Util.Pair[] p1)
	{
		if (id_addTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ == IntPtr.Zero)
			id_addTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ = JNIEnv.GetMethodID (class_ref, "addTags", "(Lcom/ixdaria/Callback;[Landroid/util/Pair;)V"
			);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		// The callback is passed through its own handle, so only native_p1, created here, needs
		// cleanup after the call.
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_addTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_, __args);
		if (p1 != null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate cb_addTags_Lcom_ixdaria_Callback_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetAddTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler ()
	{
		if (cb_addTags_Lcom_ixdaria_Callback_Ljava_util_List_ == null)
			cb_addTags_Lcom_ixdaria_Callback_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddTags_Lcom_ixdaria_Callback_Ljava_util_List_);
		return cb_addTags_Lcom_ixdaria_Callback_Ljava_util_List_;
	}

	static void n_AddTags_Lcom_ixdaria_Callback_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::IxdaRia.Android.ICallback p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		// Lists are wrapped with FromJniHandle rather than copied into a managed array. Unlike the
		// array overloads, no copy-back step follows the call.
		global::System.Collections.Generic.IList<global::Android.Util.Pair> p1 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.AddTags (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_addTags_Lcom_ixdaria_Callback_Ljava_util_List_;
	public unsafe void AddTags (global::IxdaRia.Android.ICallback p0, global::System.Collections.Generic.IList<global::Android.Util.Pair> p1)
	{
		if (id_addTags_Lcom_ixdaria_Callback_Ljava_util_List_ == IntPtr.Zero)
			id_addTags_Lcom_ixdaria_Callback_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "addTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V");
		// ToLocalJniHandle gives a Java list local reference for p1. It is deleted without a null
		// check after the call, while the array overloads release theirs only when an array was
		// passed.
		IntPtr native_p1 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.ToLocalJniHandle (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_addTags_Lcom_ixdaria_Callback_Ljava_util_List_, __args);
		JNIEnv.DeleteLocalRef (native_p1);
	}

	static Delegate cb_addTags_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetAddTags_Ljava_util_List_Handler ()
	{
		if (cb_addTags_Ljava_util_List_ == null)
			cb_addTags_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddTags_Ljava_util_List_);
		return cb_addTags_Ljava_util_List_;
	}

	static bool n_AddTags_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Same pattern as the callback-taking List handler, without the callback. The receiver and
		// list are both borrowed from the Java frame.
		global::System.Collections.Generic.IList<global::Android.Util.Pair> p0 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
		// The managed implementation's bool becomes the JNI return value directly.
		return __this.AddTags (p0);
	}
#pragma warning restore 0169

	IntPtr id_addTags_Ljava_util_List_;
	public unsafe bool AddTags (global::System.Collections.Generic.IList<global::Android.Util.Pair> p0)
	{
		if (id_addTags_Ljava_util_List_ == IntPtr.Zero)
			id_addTags_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "addTags", "(Ljava/util/List;)Z");
		// The list reference lives only for this call and is released right after
		// CallBooleanMethod, before the result is returned.
		IntPtr native_p0 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.ToLocalJniHandle (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_addTags_Ljava_util_List_, __args);
		JNIEnv.DeleteLocalRef (native_p0);
		return __ret;
	}

	static Delegate cb_getTag_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetGetTag_Ljava_lang_String_Handler ()
	{
		if (cb_getTag_Ljava_lang_String_ == null)
			cb_getTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTag_Ljava_lang_String_);
		return cb_getTag_Ljava_lang_String_;
	}

	static IntPtr n_GetTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The Java string is read into a managed string. The incoming reference is not released
		// here because it belongs to the caller.
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// The ITag returned by the implementation is handed to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.GetTag (p0));
	}
#pragma warning restore 0169

	IntPtr id_getTag_Ljava_lang_String_;
	public unsafe global::IxdaRia.Android.Models.ITag GetTag (string p0)
	{
		if (id_getTag_Ljava_lang_String_ == IntPtr.Zero)
			id_getTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTag", "(Ljava/lang/String;)Lcom/ixdaria/models/Tag;");
		// NewString creates a Java string behind a local reference that must be deleted once the
		// call finishes.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		// The result is wrapped with TransferLocalRef, so the managed ITag peer takes over the
		// returned reference. The argument string is released only after that.
		global::IxdaRia.Android.Models.ITag __ret = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Models.ITag> (JNIEnv.CallObjectMethod  (Handle, id_getTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
		JNIEnv.DeleteLocalRef (native_p0);
		return __ret;
	}

	static Delegate cb_getTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
#pragma warning disable 0169
	static Delegate GetGetTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_Handler ()
	{
		if (cb_getTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ == null)
			cb_getTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_);
		return cb_getTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
	}

	static void n_GetTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// Both arguments are borrowed from the Java frame. The string is converted to managed form
		// and the callback is wrapped without taking ownership.
		global::IxdaRia.Android.IResultCallback p1 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IResultCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.GetTag (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_getTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
	public unsafe void GetTag (string p0, global::IxdaRia.Android.IResultCallback p1)
	{
		if (id_getTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ == IntPtr.Zero)
			id_getTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ = JNIEnv.GetMethodID (class_ref, "getTag", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V");
		// The string goes in slot 0 and the callback in slot 1, matching
		// "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V".
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod  (Handle, id_getTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_, __args);
		// Only the string created above is released. The callback's handle stays owned by p1.
		JNIEnv.DeleteLocalRef (native_p0);
	}

	static Delegate cb_getTags_Lcom_ixdaria_ResultCallback_;
#pragma warning disable 0169
	static Delegate GetGetTags_Lcom_ixdaria_ResultCallback_Handler ()
	{
		if (cb_getTags_Lcom_ixdaria_ResultCallback_ == null)
			cb_getTags_Lcom_ixdaria_ResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetTags_Lcom_ixdaria_ResultCallback_);
		return cb_getTags_Lcom_ixdaria_ResultCallback_;
	}

	static void n_GetTags_Lcom_ixdaria_ResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::IxdaRia.Android.IResultCallback p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IResultCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		// Forwards to the callback overload of GetTags, not to the Tags property, which backs the
		// no-argument getTags().
		__this.GetTags (p0);
	}
#pragma warning restore 0169

	IntPtr id_getTags_Lcom_ixdaria_ResultCallback_;
	/// <summary>
	/// Shares the Java name getTags with the Tags property. The signature
	/// "(Lcom/ixdaria/ResultCallback;)V" selects this overload.
	/// </summary>
	public unsafe void GetTags (global::IxdaRia.Android.IResultCallback p0)
	{
		if (id_getTags_Lcom_ixdaria_ResultCallback_ == IntPtr.Zero)
			id_getTags_Lcom_ixdaria_ResultCallback_ = JNIEnv.GetMethodID (class_ref, "getTags", "(Lcom/ixdaria/ResultCallback;)V");
		JValue* __args = stackalloc JValue [1];
		// The callback is the only argument and the wrapper creates no references of its own, so
		// nothing is released after the call.
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod  (Handle, id_getTags_Lcom_ixdaria_ResultCallback_, __args);
	}

	static Delegate cb_hasTag_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetHasTag_Ljava_lang_String_Handler ()
	{
		if (cb_hasTag_Ljava_lang_String_ == null)
			cb_hasTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HasTag_Ljava_lang_String_);
		return cb_hasTag_Ljava_lang_String_;
	}

	static bool n_HasTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		// Returns the implementation's bool unchanged to the Java caller.
		return __this.HasTag (p0);
	}
#pragma warning restore 0169

	IntPtr id_hasTag_Ljava_lang_String_;
	/// <summary>
	/// Blocking form that returns Java's boolean. The string reference is released before the
	/// result is returned.
	/// </summary>
	public unsafe bool HasTag (string p0)
	{
		if (id_hasTag_Ljava_lang_String_ == IntPtr.Zero)
			id_hasTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hasTag", "(Ljava/lang/String;)Z");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		// The result is kept in __ret so that native_p0 can still be deleted after the call and
		// before returning.
		bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_hasTag_Ljava_lang_String_, __args);
		JNIEnv.DeleteLocalRef (native_p0);
		return __ret;
	}

	static Delegate cb_hasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
#pragma warning disable 0169
	static Delegate GetHasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_Handler ()
	{
		if (cb_hasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ == null)
			cb_hasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_HasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_);
		return cb_hasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
	}

	static void n_HasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		global::IxdaRia.Android.IResultCallback p1 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IResultCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.HasTag (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_hasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_;
	/// <summary>
	/// Void counterpart taking a result callback. It marshals arguments the same way as
	/// GetTag(string, IResultCallback).
	/// </summary>
	public unsafe void HasTag (string p0, global::IxdaRia.Android.IResultCallback p1)
	{
		if (id_hasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ == IntPtr.Zero)
			id_hasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_ = JNIEnv.GetMethodID (class_ref, "hasTag", "(Ljava/lang/String;Lcom/ixdaria/ResultCallback;)V");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod  (Handle, id_hasTag_Ljava_lang_String_Lcom_ixdaria_ResultCallback_, __args);
		// Releases only the string made here.
		JNIEnv.DeleteLocalRef (native_p0);
	}

	static Delegate cb_removeAllTags;
#pragma warning disable 0169
	static Delegate GetRemoveAllTagsHandler ()
	{
		if (cb_removeAllTags == null)
			cb_removeAllTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RemoveAllTags);
		return cb_removeAllTags;
	}

	static bool n_RemoveAllTags (IntPtr jnienv, IntPtr native__this)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// No arguments to convert. The receiver is the only handle, and it is borrowed.
		return __this.RemoveAllTags ();
	}
#pragma warning restore 0169

	IntPtr id_removeAllTags;
	/// <summary>
	/// Takes no arguments, so no argument block or unsafe context is needed.
	/// </summary>
	public bool RemoveAllTags ()
	{
		if (id_removeAllTags == IntPtr.Zero)
			id_removeAllTags = JNIEnv.GetMethodID (class_ref, "removeAllTags", "()Z");
		// CallBooleanMethod is called with just the handle and method ID.
		return JNIEnv.CallBooleanMethod  (Handle, id_removeAllTags);
	}

	static Delegate cb_removeAllTags_Lcom_ixdaria_Callback_;
#pragma warning disable 0169
	static Delegate GetRemoveAllTags_Lcom_ixdaria_Callback_Handler ()
	{
		if (cb_removeAllTags_Lcom_ixdaria_Callback_ == null)
			cb_removeAllTags_Lcom_ixdaria_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveAllTags_Lcom_ixdaria_Callback_);
		return cb_removeAllTags_Lcom_ixdaria_Callback_;
	}

	static void n_RemoveAllTags_Lcom_ixdaria_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::IxdaRia.Android.ICallback p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		// The outcome of this void form is not returned to Java here.
		__this.RemoveAllTags (p0);
	}
#pragma warning restore 0169

	IntPtr id_removeAllTags_Lcom_ixdaria_Callback_;
	public unsafe void RemoveAllTags (global::IxdaRia.Android.ICallback p0)
	{
		if (id_removeAllTags_Lcom_ixdaria_Callback_ == IntPtr.Zero)
			id_removeAllTags_Lcom_ixdaria_Callback_ = JNIEnv.GetMethodID (class_ref, "removeAllTags", "(Lcom/ixdaria/Callback;)V");
		JValue* __args = stackalloc JValue [1];
		// p0 is the only argument and the wrapper creates no references to release.
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod  (Handle, id_removeAllTags_Lcom_ixdaria_Callback_, __args);
	}

	static Delegate cb_removeTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
#pragma warning disable 0169
	static Delegate GetRemoveTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_Handler ()
	{
		if (cb_removeTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_ == null)
			cb_removeTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_);
		return cb_removeTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
	}

	static void n_RemoveTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::IxdaRia.Android.ICallback p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		// String arrays follow the same copy-in and copy-back pattern as the Pair arrays, with
		// string as the element type.
		string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
		__this.RemoveTags (p0, p1);
		// Copies any element changes the implementation made back into the caller's Java String[].
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	IntPtr id_removeTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_;
	/// <summary>
	/// Because p1 is params, RemoveTags(cb, "a", "b") sends a two-element String[] to Java, and
	/// RemoveTags(cb) sends an empty one.
	/// </summary>
	public unsafe void RemoveTags (global::IxdaRia.Android.ICallback p0, params string[] p1)
	{
		if (id_removeTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_ == IntPtr.Zero)
			id_removeTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTags", "(Lcom/ixdaria/Callback;[Ljava/lang/String;)V");
		// The Java String[] is created from p1 and, if p1 is not null, copied back and released
		// after the call.
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_removeTags_Lcom_ixdaria_Callback_arrayLjava_lang_String_, __args);
		if (p1 != null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate cb_removeTags_Lcom_ixdaria_Callback_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetRemoveTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler ()
	{
		if (cb_removeTags_Lcom_ixdaria_Callback_Ljava_util_List_ == null)
			cb_removeTags_Lcom_ixdaria_Callback_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveTags_Lcom_ixdaria_Callback_Ljava_util_List_);
		return cb_removeTags_Lcom_ixdaria_Callback_Ljava_util_List_;
	}

	static void n_RemoveTags_Lcom_ixdaria_Callback_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::IxdaRia.Android.ICallback p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		// Wraps the Java list as IList<string>. Unlike the array form, there is no copy-back
		// afterward.
		global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.RemoveTags (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_removeTags_Lcom_ixdaria_Callback_Ljava_util_List_;
	public unsafe void RemoveTags (global::IxdaRia.Android.ICallback p0, global::System.Collections.Generic.IList<string> p1)
	{
		if (id_removeTags_Lcom_ixdaria_Callback_Ljava_util_List_ == IntPtr.Zero)
			id_removeTags_Lcom_ixdaria_Callback_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V");
		// The Java list reference for p1 is released right after the call, whether or not p1 was
		// null.
		IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_removeTags_Lcom_ixdaria_Callback_Ljava_util_List_, __args);
		JNIEnv.DeleteLocalRef (native_p1);
	}

	static Delegate cb_removeTags_arrayLjava_lang_String_;
#pragma warning disable 0169
	static Delegate GetRemoveTags_arrayLjava_lang_String_Handler ()
	{
		if (cb_removeTags_arrayLjava_lang_String_ == null)
			cb_removeTags_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveTags_arrayLjava_lang_String_);
		return cb_removeTags_arrayLjava_lang_String_;
	}

	static bool n_RemoveTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the Java String[] for the implementation. If GetArray yields null, no copy-back
		// happens.
		string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
		bool __ret = __this.RemoveTags (p0);
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}
#pragma warning restore 0169

	IntPtr id_removeTags_arrayLjava_lang_String_;
	/// <summary>
	/// The bool-returning params overload. Its signature "([Ljava/lang/String;)Z" separates it from
	/// the List overload and from the callback overloads, which return void.
	/// </summary>
	public unsafe bool RemoveTags (params string[] p0)
	{
		if (id_removeTags_arrayLjava_lang_String_ == IntPtr.Zero)
			id_removeTags_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTags", "([Ljava/lang/String;)Z");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_removeTags_arrayLjava_lang_String_, __args);
		// Copy-back and release happen only when an array was supplied. With a null p0, only the
		// boolean result is returned.
		if (p0 != null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		return __ret;
	}

	static Delegate cb_removeTags_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetRemoveTags_Ljava_util_List_Handler ()
	{
		if (cb_removeTags_Ljava_util_List_ == null)
			cb_removeTags_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RemoveTags_Ljava_util_List_);
		return cb_removeTags_Ljava_util_List_;
	}

	static bool n_RemoveTags_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
		// Returns the implementation's bool as the JNI result.
		return __this.RemoveTags (p0);
	}
#pragma warning restore 0169

	IntPtr id_removeTags_Ljava_util_List_;
	public unsafe bool RemoveTags (global::System.Collections.Generic.IList<string> p0)
	{
		if (id_removeTags_Ljava_util_List_ == IntPtr.Zero)
			id_removeTags_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeTags", "(Ljava/util/List;)Z");
		// Converts the managed list to a Java list local reference, used for this call only.
		IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_removeTags_Ljava_util_List_, __args);
		JNIEnv.DeleteLocalRef (native_p0);
		return __ret;
	}

	static Delegate cb_setTags_arrayLandroid_util_Pair_;
#pragma warning disable 0169
	static Delegate GetSetTags_arrayLandroid_util_Pair_Handler ()
	{
		if (cb_setTags_arrayLandroid_util_Pair_ == null)
			cb_setTags_arrayLandroid_util_Pair_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetTags_arrayLandroid_util_Pair_);
		return cb_setTags_arrayLandroid_util_Pair_;
	}

	static bool n_SetTags_arrayLandroid_util_Pair_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Same array marshaling as the Pair-array addTags handler, but it forwards to SetTags.
		global::Android.Util.Pair[] p0 = (global::Android.Util.Pair[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Util.Pair));
		bool __ret = __this.SetTags (p0);
		// Element changes made by the managed SetTags are copied back into the Java array.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}
#pragma warning restore 0169

	IntPtr id_setTags_arrayLandroid_util_Pair_;
	/// <summary>
	/// Bool-returning setTags taking params Pair values. SetTags(a) sends a one-element array.
	/// </summary>
	public unsafe bool SetTags (params global::Android.Util.Pair[] p0)
	{
		if (id_setTags_arrayLandroid_util_Pair_ == IntPtr.Zero)
			id_setTags_arrayLandroid_util_Pair_ = JNIEnv.GetMethodID (class_ref, "setTags", "([Landroid/util/Pair;)Z"
			);
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		// The result is kept until the Java array has been copied back and its reference released.
		bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_setTags_arrayLandroid_util_Pair_, __args);
		if (p0 != null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		return __ret;
	}

	static Delegate cb_setTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_;
#pragma warning disable 0169
	static Delegate GetSetTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_Handler ()
	{
		if (cb_setTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ == null)
			cb_setTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_);
		return cb_setTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_;
	}

	static void n_SetTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Wraps the callback without ownership before converting the Pair array that follows it in
		// the signature.
		global::IxdaRia.Android.ICallback p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		global::Android.Util.Pair[] p1 = (global::Android.Util.Pair[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Util.Pair));
		__this.SetTags (p0, p1);
		if (p1 != null)
			JNIEnv.CopyArray (p1, native_p1);
	}
#pragma warning restore 0169

	IntPtr id_setTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_;
	/// <summary>
	/// Void setTags with the callback first. After the call, elements are copied back into p1 just
	/// as in the bool overload.
	/// </summary>
	public unsafe void SetTags (global::IxdaRia.Android.ICallback p0, params global::Android.Util.Pair[] p1)
	{
		if (id_setTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ == IntPtr.Zero)
			id_setTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_ = JNIEnv.GetMethodID (class_ref, "setTags", "(Lcom/ixdaria/Callback;[Landroid/util/Pair;)V"
			);
		// NewArray copies p1 into a new Java array. The branch after the call releases it only
		// when p1 is not null.
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_setTags_Lcom_ixdaria_Callback_arrayLandroid_util_Pair_, __args);
		if (p1 != null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate cb_setTags_Lcom_ixdaria_Callback_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetSetTags_Lcom_ixdaria_Callback_Ljava_util_List_Handler ()
	{
		if (cb_setTags_Lcom_ixdaria_Callback_Ljava_util_List_ == null)
			cb_setTags_Lcom_ixdaria_Callback_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTags_Lcom_ixdaria_Callback_Ljava_util_List_);
		return cb_setTags_Lcom_ixdaria_Callback_Ljava_util_List_;
	}

	static void n_SetTags_Lcom_ixdaria_Callback_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::IxdaRia.Android.ICallback p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
		// List form of the callback handler, with no copy-back step after SetTags.
		global::System.Collections.Generic.IList<global::Android.Util.Pair> p1 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.SetTags (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_setTags_Lcom_ixdaria_Callback_Ljava_util_List_;
	public unsafe void SetTags (global::IxdaRia.Android.ICallback p0, global::System.Collections.Generic.IList<global::Android.Util.Pair> p1)
	{
		if (id_setTags_Lcom_ixdaria_Callback_Ljava_util_List_ == IntPtr.Zero)
			id_setTags_Lcom_ixdaria_Callback_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setTags", "(Lcom/ixdaria/Callback;Ljava/util/List;)V");
		// The Java list for p1 is created here and deleted after the call without a null check.
		IntPtr native_p1 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.ToLocalJniHandle (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_setTags_Lcom_ixdaria_Callback_Ljava_util_List_, __args);
		JNIEnv.DeleteLocalRef (native_p1);
	}

	static Delegate cb_setTags_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetSetTags_Ljava_util_List_Handler ()
	{
		if (cb_setTags_Ljava_util_List_ == null)
			cb_setTags_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SetTags_Ljava_util_List_);
		return cb_setTags_Ljava_util_List_;
	}

	static bool n_SetTags_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::IxdaRia.Android.ITagManager __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.ITagManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Borrows the Java list with DoNotTransfer. The caller keeps ownership of the reference.
		global::System.Collections.Generic.IList<global::Android.Util.Pair> p0 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
		return __this.SetTags (p0);
	}
#pragma warning restore 0169

	IntPtr id_setTags_Ljava_util_List_;
	/// <summary>
	/// Bool-returning setTags taking a list. Its signature "(Ljava/util/List;)Z" distinguishes it
	/// from the Pair-array overload.
	/// </summary>
	public unsafe bool SetTags (global::System.Collections.Generic.IList<global::Android.Util.Pair> p0)
	{
		if (id_setTags_Ljava_util_List_ == IntPtr.Zero)
			id_setTags_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setTags", "(Ljava/util/List;)Z");
		IntPtr native_p0 = global::Android.Runtime.JavaList<global::Android.Util.Pair>.ToLocalJniHandle (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		// The result is captured before the list reference is released, and returned unchanged.
		bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_setTags_Ljava_util_List_, __args);
		JNIEnv.DeleteLocalRef (native_p0);
		return __ret;
	}

}
}
