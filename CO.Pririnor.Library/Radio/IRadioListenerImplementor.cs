/*
 * Adapts Java RadioListener callbacks to managed events: a Java peer object is created, and each
 * callback raises the matching EventHandler field with the sender given at construction.
 */
using System;
using Android.Runtime;

namespace CO.Pririnor.Library.Radio {
	[global::Android.Runtime.Register ("mono/co/pririnor/library/radio/RadioListenerImplementor")]
	internal sealed partial class IRadioListenerImplementor : global::Java.Lang.Object, global::CO.Pririnor.Library.Radio.IRadioListener {

		object sender;
		/// <summary>
		/// The Java object is created in the base call and its local reference handed to the
		/// wrapper (TransferLocalRef), then creation is finished before sender is stored.
		/// </summary>
		public IRadioListenerImplementor (object? sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/co/pririnor/library/radio/RadioListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender!;
		}

		public EventHandler? OnErrorHandler;
		public void OnError ()
		{
			// Copying the field first means the handler cannot turn null between the check and the
			// call if another thread unsubscribes.
			var __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler<MetaDataReceivedEventArgs>? OnMetaDataReceivedHandler;
		/// <summary>
		/// The two strings are wrapped in MetaDataReceivedEventArgs in the order received.
		/// </summary>
		public void OnMetaDataReceived (string? p0, string? p1)
		{
			var __h = OnMetaDataReceivedHandler;
			if (__h != null)
				__h (sender, new MetaDataReceivedEventArgs (p0, p1));
		}

		public EventHandler? OnRadioConnectedHandler;
		public void OnRadioConnected ()
		{
			var __h = OnRadioConnectedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler? OnRadioLoadingHandler;
		public void OnRadioLoading ()
		{
			var __h = OnRadioLoadingHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler? OnRadioStartedHandler;
		public void OnRadioStarted ()
		{
			var __h = OnRadioStartedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler? OnRadioStoppedHandler;
		public void OnRadioStopped ()
		{
			var __h = OnRadioStoppedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// True only when all six handlers are null, so no subscriber remains.
		/// </summary>
		internal static bool __IsEmpty (IRadioListenerImplementor value)
		{
			return value.OnErrorHandler == null && value.OnMetaDataReceivedHandler == null && value.OnRadioConnectedHandler == null && value.OnRadioLoadingHandler == null && value.OnRadioStartedHandler == null && value.OnRadioStoppedHandler == null;
		}
	}
}
