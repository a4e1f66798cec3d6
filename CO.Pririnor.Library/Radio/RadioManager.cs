using System;
using Android.Runtime;
using Java.Interop;

namespace CO.Pririnor.Library.Radio {

	// Metadata.xml XPath class reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']"
	[global::Android.Runtime.Register ("co/pririnor/library/radio/RadioManager", DoNotGenerateAcw=true)]
	public sealed partial class RadioManager : global::Java.Lang.Object, global::CO.Pririnor.Library.Radio.IRadioManager {

		/// <summary>
		/// Peer members for the Java RadioManager class; every call below names its method by Java
		/// name and JNI signature through this table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("co/pririnor/library/radio/RadioManager", typeof (RadioManager));

		internal static new IntPtr class_ref {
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

		/// <summary>
		/// Wraps an existing Java instance; there is no public constructor, so app code obtains the
		/// manager from With.
		/// </summary>
		internal RadioManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='with' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("with", "(Landroid/content/Context;)Lco/pririnor/library/radio/RadioManager;", "")]
		public static unsafe global::CO.Pririnor.Library.Radio.RadioManager With (global::Android.Content.Context context)
		{
			const string __id = "with.(Landroid/content/Context;)Lco/pririnor/library/radio/RadioManager;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::CO.Pririnor.Library.Radio.RadioManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe bool IsPlaying {
			// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='isPlaying' and count(parameter)=0]"
			[Register ("isPlaying", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPlaying.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()V", "")]
		public unsafe void Connect ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("connect.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "")]
		public unsafe void Disconnect ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("disconnect.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='co.pririnor.library.radio.RadioListener']]"
		[Register ("registerListener", "(Lco/pririnor/library/radio/RadioListener;)V", "")]
		public unsafe void RegisterListener (global::CO.Pririnor.Library.Radio.IRadioListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("registerListener.(Lco/pririnor/library/radio/RadioListener;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='setLogging' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setLogging", "(Z)V", "")]
		public unsafe void SetLogging (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLogging.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='setRadioNotification' and count(parameter)=1 and parameter[1][@type='co.pririnor.library.radio.RadioNotification']]"
		[Register ("setRadioNotification", "(Lco/pririnor/library/radio/RadioNotification;)V", "")]
		public unsafe void SetRadioNotification (global::CO.Pririnor.Library.Radio.IRadioNotification p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRadioNotification.(Lco/pririnor/library/radio/RadioNotification;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='startRadio' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("startRadio", "(Ljava/lang/String;)V", "")]
		public unsafe void StartRadio (string p0)
		{
			// The local Java string is owned here and deleted once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startRadio.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='stopRadio' and count(parameter)=0]"
		[Register ("stopRadio", "()V", "")]
		public unsafe void StopRadio ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopRadio.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.radio']/class[@name='RadioManager']/method[@name='unregisterListener' and count(parameter)=1 and parameter[1][@type='co.pririnor.library.radio.RadioListener']]"
		[Register ("unregisterListener", "(Lco/pririnor/library/radio/RadioListener;)V", "")]
		public unsafe void UnregisterListener (global::CO.Pririnor.Library.Radio.IRadioListener p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("unregisterListener.(Lco/pririnor/library/radio/RadioListener;)V", this, __args);
		}
	}
}
