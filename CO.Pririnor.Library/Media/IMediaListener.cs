/*
 * Managed form of a Java listener with three no-detail or two-int callbacks for media loading,
 * start and stop, each wired to the Java method through IMediaListenerInvoker.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;
namespace CO.Pririnor.Library.Media
{
	[Register ("co/pririnor/library/media/MediaListener", "", "CO.Pririnor.Library.Media.IMediaListenerInvoker")]
	public interface IMediaListener : IJavaObject, IDisposable {
		[global::Android.Runtime.Register ("onMediaLoading", "()V", "GetOnMediaLoadingHandler:CO.Pririnor.Library.Media.IMediaListenerInvoker, RadioPlayerService.Binding")]
		void OnMediaLoading ();

		/// <summary>
		/// Signature (II)V passes two ints; nothing here says what they hold.
		/// </summary>
		[global::Android.Runtime.Register ("onMediaStarted", "(II)V", "GetOnMediaStarted_IIHandler:CO.Pririnor.Library.Media.IMediaListenerInvoker, RadioPlayerService.Binding")]
		void OnMediaStarted (int p0, int p1);

		[global::Android.Runtime.Register ("onMediaStopped", "()V", "GetOnMediaStoppedHandler:CO.Pririnor.Library.Media.IMediaListenerInvoker, RadioPlayerService.Binding")]
		void OnMediaStopped ();
	}
}
