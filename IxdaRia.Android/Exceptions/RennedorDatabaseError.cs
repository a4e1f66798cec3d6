/*
 * Managed peer for the Java exception class com/ixdaria/exceptions/RennedorDatabaseError, a
 * subclass of IxdaRiaError. The public constructors create the Java object in a fixed order:
 * StartCreateInstance with the matching JNI constructor signature, SetHandle to attach the
 * returned reference, and FinishCreateInstance to complete construction. The protected constructor
 * only wraps an existing Java instance. All class lookups share the static _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorDatabaseError']"
	[global::Android.Runtime.Register ("com/ixdaria/exceptions/RennedorDatabaseError", DoNotGenerateAcw=true)]
	public class RennedorDatabaseError : global::IxdaRia.Android.Exceptions.IxdaRiaError {
		/// <summary>
		/// One JniPeerMembers per type, keyed by the JNI class name; the constructors and
		/// properties below resolve the Java class through it, so the name must match the Java
		/// class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/exceptions/RennedorDatabaseError", typeof (RennedorDatabaseError));

		/// <summary>
		/// Hides the inherited class_ref and returns this class's own JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These values are taken from this class's _members, not the IxdaRiaError base, so they
		/// describe this level of the hierarchy.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether ownership of the JNI reference
		/// moves to this wrapper.
		/// </summary>
		protected RennedorDatabaseError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorDatabaseError']/constructor[@name='RennedorDatabaseError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe RennedorDatabaseError (string? p0, global::Java.Lang.Throwable? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached, creation is skipped so no second Java object
			// is made.
			if (Handle != IntPtr.Zero)
				return;

			// p0 becomes a Java string local reference, which is released in the finally block
			// even when the constructor call throws.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null Throwable becomes a zero handle, i.e. a Java null cause.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				// The (String, Throwable) signature picks the Java constructor; GetType() lets a
				// managed subclass be taken into account.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance so this instance is bound to
				// its Java object before construction finishes; TransferLocalRef makes this
				// wrapper own that reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorDatabaseError']/constructor[@name='RennedorDatabaseError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe RennedorDatabaseError (global::Java.Lang.Throwable? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Stack-allocated argument array, valid only for the calls in this constructor.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorDatabaseError']/constructor[@name='RennedorDatabaseError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe RennedorDatabaseError (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorDatabaseError']/constructor[@name='RennedorDatabaseError' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RennedorDatabaseError () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument constructor needs no argument array, so null is passed.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
