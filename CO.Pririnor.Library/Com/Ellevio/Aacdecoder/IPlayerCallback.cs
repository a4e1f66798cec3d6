/*
 * Declares the callbacks a Java AAC decoder player makes, as a managed interface that Java objects
 * can implement or C# code can call. Each Register attribute links a method to its Java name and
 * JNI signature, and names the handler on IPlayerCallbackInvoker that carries calls between the
 * two sides. Parameters are named only p0, p1 and so on.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;
namespace Com.Ellevio.Aacdecoder
{
/// <java-name>com/ellevio/aacdecoder/PlayerCallback</java-name>
	[Register ("com/ellevio/aacdecoder/PlayerCallback", "", "Com.Ellevio.Aacdecoder.IPlayerCallbackInvoker")]
	public interface IPlayerCallback : IJavaObject, IDisposable {
		[Register ("playerAudioTrackCreated", "(Landroid/media/AudioTrack;)V", "GetPlayerAudioTrackCreated_Landroid_media_AudioTrack_Handler:Com.Ellevio.Aacdecoder.IPlayerCallbackInvoker, RadioPlayerService.Binding")]
		void PlayerAudioTrackCreated (global::Android.Media.AudioTrack p0);

		[Register ("playerException", "(Ljava/lang/Throwable;)V", "GetPlayerException_Ljava_lang_Throwable_Handler:Com.Ellevio.Aacdecoder.IPlayerCallbackInvoker, RadioPlayerService.Binding")]
		void PlayerException (global::Java.Lang.Throwable p0);

		/// <summary>
		/// Signature (Ljava/lang/String;Ljava/lang/String;)V: two Java strings, no return value.
		/// </summary>
		[Register ("playerMetadata", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPlayerMetadata_Ljava_lang_String_Ljava_lang_String_Handler:Com.Ellevio.Aacdecoder.IPlayerCallbackInvoker, RadioPlayerService.Binding")]
		void PlayerMetadata (string p0, string p1);

		/// <summary>
		/// Signature (ZII)V: one Java boolean and two ints, matching bool, int, int here.
		/// </summary>
		[Register ("playerPCMFeedBuffer", "(ZII)V", "GetPlayerPCMFeedBuffer_ZIIHandler:Com.Ellevio.Aacdecoder.IPlayerCallbackInvoker, RadioPlayerService.Binding")]
		void PlayerPCMFeedBuffer (bool p0, int p1, int p2);

		[Register ("playerStarted", "()V", "GetPlayerStartedHandler:Com.Ellevio.Aacdecoder.IPlayerCallbackInvoker, RadioPlayerService.Binding")]
		void PlayerStarted ();

		/// <summary>
		/// Signature (I)V: a single int argument.
		/// </summary>
		[Register ("playerStopped", "(I)V", "GetPlayerStopped_IHandler:Com.Ellevio.Aacdecoder.IPlayerCallbackInvoker, RadioPlayerService.Binding")]
		void PlayerStopped (int p0);
	}
}
