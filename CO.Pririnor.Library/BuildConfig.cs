/*
 * Exposes the Java library's build constants (application id, build type, debug flag, flavor,
 * version code and name) to managed code and wraps the Java BuildConfig class. A shared
 * JniPeerMembers instance ties the Java class name to this type; the handle and type properties
 * all read from it, and the public constructor uses it to create a new Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CO.Pririnor.Library {
	// Metadata.xml XPath class reference: path="/api/package[@name='co.pririnor.library']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("co/pririnor/library/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Static, so one lookup of the Java class serves every instance; it is created when the
		/// type is first initialised.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("co/pririnor/library/BuildConfig", typeof (BuildConfig));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new object; transfer states
		/// whether this wrapper takes over that reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = "co.pririnor.library";

		// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='co.pririnor.library']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = "1.0.3";
		// Metadata.xml XPath constructor reference: path="/api/package[@name='co.pririnor.library']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1720:Avoid typename as parameter", MessageId = "0#")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so creating a second one
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Creation runs in two steps with SetHandle between them, so this wrapper owns the new
			// local reference (TransferLocalRef) before the instance creation is finished;
			// GetType() passes the runtime type, which may be a subclass.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
