/*
 * Managed form of the Java RadioListener: callbacks for loading, connection, start, stop, received
 * metadata and errors, each linked by Register to its Java method and routed through
 * IRadioListenerInvoker. IRadioManager's RegisterListener and UnregisterListener take this type.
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
	[Register ("co/pririnor/library/radio/RadioListener", "", "CO.Pririnor.Library.Radio.IRadioListenerInvoker")]
	public interface IRadioListener : IJavaObject, IDisposable {
		/// <summary>
		/// Signature ()V: the error callback carries no error detail.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "()V", "GetOnErrorHandler:CO.Pririnor.Library.Radio.IRadioListenerInvoker, RadioPlayerService.Binding")]
		void OnError ();

		/// <summary>
		/// Signature takes two Java strings, the same shape as PlayerMetadata on IPlayerCallback.
		/// </summary>
		[global::Android.Runtime.Register ("onMetaDataReceived", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnMetaDataReceived_Ljava_lang_String_Ljava_lang_String_Handler:CO.Pririnor.Library.Radio.IRadioListenerInvoker, RadioPlayerService.Binding")]
		void OnMetaDataReceived (string p0, string p1);

		[global::Android.Runtime.Register ("onRadioConnected", "()V", "GetOnRadioConnectedHandler:CO.Pririnor.Library.Radio.IRadioListenerInvoker, RadioPlayerService.Binding")]
		void OnRadioConnected ();

		[global::Android.Runtime.Register ("onRadioLoading", "()V", "GetOnRadioLoadingHandler:CO.Pririnor.Library.Radio.IRadioListenerInvoker, RadioPlayerService.Binding")]
		void OnRadioLoading ();

		[global::Android.Runtime.Register ("onRadioStarted", "()V", "GetOnRadioStartedHandler:CO.Pririnor.Library.Radio.IRadioListenerInvoker, RadioPlayerService.Binding")]
		void OnRadioStarted ();

		[global::Android.Runtime.Register ("onRadioStopped", "()V", "GetOnRadioStoppedHandler:CO.Pririnor.Library.Radio.IRadioListenerInvoker, RadioPlayerService.Binding")]
		void OnRadioStopped ();
	}
}
