using System;
using Android.Runtime;
using Java.Interop;

namespace IxdaRia.Android.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.ixdaria.exceptions']/class[@name='IxdaRiaError']"
	/// <summary>
	/// Base of every error the SDK reports, through Callback.onFailure or thrown. It is a Java
	/// Throwable, so managed code can catch it or pass it on as an Exception.
	/// </summary>
	[global::Android.Runtime.Register ("com/ixdaria/exceptions/IxdaRiaError", DoNotGenerateAcw=true)]
	public class IxdaRiaError : global::Java.Lang.Throwable {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/ixdaria/exceptions/IxdaRiaError", typeof (IxdaRiaError));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected IxdaRiaError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
	}
}
