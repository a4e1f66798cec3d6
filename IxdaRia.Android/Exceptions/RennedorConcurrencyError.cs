/*
 * Managed peer for the Java exception class com/ixdaria/exceptions/RennedorConcurrencyError, which
 * extends IxdaRiaError. Each public constructor builds the matching Java object through JNI in
 * three steps: StartCreateInstance with the constructor's JNI signature, SetHandle to bind the
 * returned reference to this instance, then FinishCreateInstance. The protected constructor
 * instead wraps a Java instance that already exists. Every class lookup goes through the shared
 * static _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorConcurrencyError']"
	[global::Android.Runtime.Register ("com/ixdaria/exceptions/RennedorConcurrencyError", DoNotGenerateAcw=true)]
	public class RennedorConcurrencyError : global::IxdaRia.Android.Exceptions.IxdaRiaError {
		/// <summary>
		/// Ties the JNI class name to this managed type once per type; the constructors and
		/// properties below look the class up through this object, so the string must name the Java
		/// class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/exceptions/RennedorConcurrencyError", typeof (RennedorConcurrencyError));

		/// <summary>
		/// Hides the base class's class_ref so callers of this type get this class's own JNI class
		/// handle.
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
		/// Both thresholds come from _members, so they describe this class rather than
		/// IxdaRiaError.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists; transfer states whether this wrapper takes
		/// over the JNI reference.
		/// </summary>
		protected RennedorConcurrencyError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorConcurrencyError']/constructor[@name='RennedorConcurrencyError' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public unsafe RennedorConcurrencyError (string? p0, global::Java.Lang.Throwable? p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java handle is already attached, so a second Java object is
			// not made for this instance.
			if (Handle != IntPtr.Zero)
				return;

			// Makes a JNI local reference to a Java copy of p0; the finally block frees it whether
			// or not construction throws.
			var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null cause is passed as a zero handle, which Java sees as null.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				// The signature string selects the (String, Throwable) Java constructor; passing
				// GetType() lets a managed subclass be taken into account.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
				// Binding the handle before FinishCreateInstance ties this instance to its Java
				// object before construction completes; TransferLocalRef gives this wrapper
				// ownership of the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorConcurrencyError']/constructor[@name='RennedorConcurrencyError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/Throwable;)V", "")]
		public unsafe RennedorConcurrencyError (global::Java.Lang.Throwable? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The single argument lives in stack memory, valid only while these calls run.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorConcurrencyError']/constructor[@name='RennedorConcurrencyError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe RennedorConcurrencyError (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='RennedorConcurrencyError']/constructor[@name='RennedorConcurrencyError' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RennedorConcurrencyError () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The ()V constructor takes no arguments, so null is passed instead of an argument
			// array.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
