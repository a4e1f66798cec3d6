/*
 * Lets managed code create a Java BroadcastReceiver and call its onReceive through JNI, and lets
 * Java calls to onReceive reach a C# override. The static _members cache holds the Java class
 * reference and method IDs, and class_ref, JniPeerMembers, ThresholdClass and ThresholdType all
 * hand that same cache to the runtime. The IntPtr constructor adopts an existing Java object. The
 * parameterless constructor creates a new Java object unless a handle is already bound. Calls from
 * Java reach n_OnReceive through the delegate that the handler getter builds; n_OnReceive wraps
 * the raw handles and calls the virtual OnReceive, whose base implementation invokes the Java
 * method.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;
namespace CO.Pririnor.Library.Broadcast
{
	[Register ("co/pririnor/library/broadcast/PlayerControllerBroadcast", DoNotGenerateAcw=true)]
	public class PlayerControllerBroadcast : global::Android.Content.BroadcastReceiver {
		/// <summary>
		/// One shared cache per type, keyed by the Java class name, from which every member below
		/// looks up the class and method IDs.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("co/pririnor/library/broadcast/PlayerControllerBroadcast", typeof (PlayerControllerBroadcast));

		/// <summary>
		/// The `new` modifier hides the base receiver's member of the same name, so callers get
		/// this Java class's handle rather than BroadcastReceiver's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType, this lets the runtime compare an instance's actual type
		/// against this class when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this peer takes
		/// ownership of the JNI reference.
		/// </summary>
		protected PlayerControllerBroadcast (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

// Metadata.xml XPath constructor reference: path="/api/package[@name='co.pririnor.library.broadcast']/class[@name='PlayerControllerBroadcast']/constructor[@name='PlayerControllerBroadcast' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PlayerControllerBroadcast () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already bound, creating a second Java instance here would replace it,
			// so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() rather than this class is passed, so a managed subclass gets a Java object
			// of its own type; the handle is then bound as an owned local reference before
			// creation finishes with the same "()V" signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the callback delegate, built at most once per null check and reused for every
		/// later registration of onReceive.
		/// </summary>
		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_OnReceive_Landroid_content_Context_Landroid_content_Intent_));
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		/// <summary>
		/// Receives calls from Java; peers are fetched with DoNotTransfer because the caller still
		/// owns these references, and the call goes through the virtual OnReceive so a managed
		/// override runs.
		/// </summary>
		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_intent)
		{
			var __this = global::Java.Lang.Object.GetObject<CO.Pririnor.Library.Broadcast.PlayerControllerBroadcast> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var intent = global::Java.Lang.Object.GetObject<Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (context, intent);
		}
#pragma warning restore 0169

// Metadata.xml XPath method reference: path="/api/package[@name='co.pririnor.library.broadcast']/class[@name='PlayerControllerBroadcast']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context context, global::Android.Content.Intent intent)
		{
			// Method name plus JNI signature; the member cache uses this string as the key for the
			// method ID.
			const string __id = "onReceive.(Landroid/content/Context;Landroid/content/Intent;)V";
			// Arguments live on the stack; a null context or intent is passed as IntPtr.Zero,
			// which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
