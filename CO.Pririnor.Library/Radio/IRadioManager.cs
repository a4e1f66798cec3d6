/*
 * Managed interface to a Java radio manager: connect and disconnect, start a stream from a string,
 * stop it, read whether it plays, turn logging on or off, set a notification, and add or remove
 * IRadioListener callbacks. Each member's Register attribute gives the Java method name and JNI
 * signature, and IRadioManagerInvoker carries calls across to a Java object.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;
namespace CO.Pririnor.Library.Radio
{
	[Register ("co/pririnor/library/radio/IRadioManager", "", "CO.Pririnor.Library.Radio.IRadioManagerInvoker")]
	public interface IRadioManager : IJavaObject, IDisposable {
		/// <summary>
		/// Read-only; only the Java isPlaying getter is mapped, returning a Java boolean (Z).
		/// </summary>
		bool IsPlaying {
			[Register ("isPlaying", "()Z", "GetIsPlayingHandler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
			get;
		}

		[global::Android.Runtime.Register ("connect", "()V", "GetConnectHandler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
		void Connect ();

		[global::Android.Runtime.Register ("disconnect", "()V", "GetDisconnectHandler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
		void Disconnect ();

		/// <summary>
		/// The Java side receives the listener's peer object typed as RadioListener;
		/// UnregisterListener takes the same type.
		/// </summary>
		[global::Android.Runtime.Register ("registerListener", "(Lco/pririnor/library/radio/RadioListener;)V", "GetRegisterListener_Lco_pririnor_library_radio_RadioListener_Handler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
		void RegisterListener (global::CO.Pririnor.Library.Radio.IRadioListener p0);

		[global::Android.Runtime.Register ("setLogging", "(Z)V", "GetSetLogging_ZHandler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
		void SetLogging (bool p0);

		/// <summary>
		/// Takes the IRadioNotification interface declared in this namespace, mapped to the Java
		/// RadioNotification type.
		/// </summary>
		[global::Android.Runtime.Register ("setRadioNotification", "(Lco/pririnor/library/radio/RadioNotification;)V", "GetSetRadioNotification_Lco_pririnor_library_radio_RadioNotification_Handler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
		void SetRadioNotification (global::CO.Pririnor.Library.Radio.IRadioNotification p0);

		/// <summary>
		/// Signature (Ljava/lang/String;)V: one string argument, no result.
		/// </summary>
		[global::Android.Runtime.Register ("startRadio", "(Ljava/lang/String;)V", "GetStartRadio_Ljava_lang_String_Handler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
		void StartRadio (string p0);

		[global::Android.Runtime.Register ("stopRadio", "()V", "GetStopRadioHandler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
		void StopRadio ();

		[global::Android.Runtime.Register ("unregisterListener", "(Lco/pririnor/library/radio/RadioListener;)V", "GetUnregisterListener_Lco_pririnor_library_radio_RadioListener_Handler:CO.Pririnor.Library.Radio.IRadioManagerInvoker, RadioPlayerService.Binding")]
		void UnregisterListener (global::CO.Pririnor.Library.Radio.IRadioListener p0);
	}
}
