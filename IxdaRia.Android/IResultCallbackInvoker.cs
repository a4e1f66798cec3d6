/*
 * Lets managed code call onFailure and onSuccess on a Java object that implements
 * com/ixdaria/ResultCallback, and passes calls that arrive from Java on to a managed
 * IResultCallback. The constructor first checks the handle against the interface, then keeps a
 * global reference to the object's own class. OnFailure and OnSuccess look up their method IDs on
 * that class the first time they run and reuse them afterwards. The static n_ methods go the other
 * way: they turn raw JNI handles into managed objects and forward the call to the managed
 * implementation. Dispose releases the class reference before the base releases the object handle.
 */
using System;
using Android.Runtime;

namespace IxdaRia.Android {
	/// <summary>
	/// DoNotGenerateAcw means no Java class is produced for this type. It only wraps existing Java
	/// objects that implement com/ixdaria/ResultCallback, whose onSuccess hands back a result.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/ResultCallback", DoNotGenerateAcw=true)]
	internal class IResultCallbackInvoker : Java.Lang.Object, global::IxdaRia.Android.IResultCallback {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface; it is
		/// zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Peer members keyed on the interface's Java name; java_class_ref reads its class handle
		/// for the type check in Validate.
		/// </summary>
		internal static new readonly Java.Interop.JniPeerMembers _members = new Java.Interop.JniPeerMembers ("com/ixdaria/ResultCallback", typeof (IResultCallbackInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object bound to the handle, either an existing peer or a new
		/// wrapper; transfer decides whether the handle's reference is taken over.
		/// </summary>
		public static new IResultCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IResultCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, before the handle is stored, so an object that
		/// does not implement ResultCallback throws InvalidCastException and no wrapper is built
		/// around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.ixdaria.ResultCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing makes a second Dispose skip the delete; the class
			// reference is dropped before base.Dispose releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IResultCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that ends with the current JNI frame, so it
			// is promoted to a global one and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object)this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onFailure_Lcom_ixdaria_exceptions_IxdaRiaError_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate for n_OnFailure once and keeps it in the static
		/// field, so later requests get the same delegate.
		/// </summary>
		static Delegate GetOnFailure_Lcom_ixdaria_exceptions_IxdaRiaError_Handler ()
		{
			if (cb_onFailure_Lcom_ixdaria_exceptions_IxdaRiaError_ == null)
				cb_onFailure_Lcom_ixdaria_exceptions_IxdaRiaError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFailure_Lcom_ixdaria_exceptions_IxdaRiaError_);
			return cb_onFailure_Lcom_ixdaria_exceptions_IxdaRiaError_;
		}

		static void n_OnFailure_Lcom_ixdaria_exceptions_IxdaRiaError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: both handles belong to the incoming JNI call, so the wrappers must
			// not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IResultCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.Exceptions.IxdaRiaError> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (p0);
		}
#pragma warning restore 0169

		IntPtr id_onFailure_Lcom_ixdaria_exceptions_IxdaRiaError_;
		public unsafe void OnFailure (global::IxdaRia.Android.Exceptions.IxdaRiaError p0)
		{
			// The method ID is cached per instance; resolving it on class_ref finds the
			// implementation in the object's actual class.
			if (id_onFailure_Lcom_ixdaria_exceptions_IxdaRiaError_ == IntPtr.Zero)
				id_onFailure_Lcom_ixdaria_exceptions_IxdaRiaError_ = JNIEnv.GetMethodID (class_ref, "onFailure", "(Lcom/ixdaria/exceptions/IxdaRiaError;)V");
			JValue* __args = stackalloc JValue [1];
			// A null error reaches Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFailure_Lcom_ixdaria_exceptions_IxdaRiaError_, __args);
		}

		static Delegate cb_onSuccess_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_Object_ == null)
				cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSuccess_Ljava_lang_Object_);
			return cb_onSuccess_Ljava_lang_Object_;
		}

		/// <summary>
		/// The result arrives as a plain Java.Lang.Object; the receiver casts it (JavaCast) to what
		/// the call returns.
		/// </summary>
		static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Same handle rules as n_OnFailure: neither reference is taken over.
			var __this = global::Java.Lang.Object.GetObject<global::IxdaRia.Android.IResultCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSuccess_Ljava_lang_Object_;
		public unsafe void OnSuccess (global::Java.Lang.Object p0)
		{
			// Same lazy per-instance lookup as OnFailure, with the signature
			// (Ljava/lang/Object;)V.
			if (id_onSuccess_Ljava_lang_Object_ == IntPtr.Zero)
				id_onSuccess_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSuccess_Ljava_lang_Object_, __args);
		}

	}
}
