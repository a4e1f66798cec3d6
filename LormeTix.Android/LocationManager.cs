/*
 * Exposes native location tracking to shared code through ILocationManager, registered with the
 * Xamarin.Forms DependencyService. Enable and Disable report back asynchronously. Each wraps the
 * caller's two Actions in a new ToggleLocationTrackingCallback, a Java object the native manager
 * can call back into.
 */
using System;
using IxdaRia.Android;
using IxdaRia.Android.Exceptions;

[assembly: Xamarin.Forms.Dependency(typeof(LormeTix.Android.LocationManager))]

namespace LormeTix.Android
{
	internal class LocationManager : ILocationManager
	{
		#region Public Properties Implementations

		public bool IsLocationTrackingEnabled
		{
			get
			{
				return global::IxdaRia.Android.IxdaRia.LocationManager.IsLocationTrackingEnabled;
			}
		}

		#endregion Public Properties Implementations

		#region Public Methods Implementations

		public void EnableLocationTracking(Action onSuccessAction = null, Action<Exception> onFailureAction = null)
		{
			global::IxdaRia.Android.IxdaRia.LocationManager.EnableLocationTracking(new ToggleLocationTrackingCallback(onSuccessAction, onFailureAction));
		}

		public void DisableLocationTracking(Action onSuccessAction = null, Action<Exception> onFailureAction = null)
		{
			global::IxdaRia.Android.IxdaRia.LocationManager.DisableLocationTracking(new ToggleLocationTrackingCallback(onSuccessAction, onFailureAction));
		}

		#endregion Public Methods Implementations

		#region Helper Classes

		/// <summary>
		/// Deriving from Java.Lang.Object lets the native library hold and invoke this instance as
		/// an ICallback. Either Action may be null and is then skipped. OnFailure passes the native
		/// IxdaRiaError through as the Exception the caller receives.
		/// </summary>
		private class ToggleLocationTrackingCallback : Java.Lang.Object, ICallback
		{
			#region Fields Declaration

			private Action onSuccessAction;

			private Action<Exception> onFailureAction;

			#endregion Fields Declaration

			#region Constructors

			public ToggleLocationTrackingCallback(Action onSuccessAction, Action<Exception> onFailureAction)
			{
				this.onSuccessAction = onSuccessAction;
				this.onFailureAction = onFailureAction;
			}

			#endregion Constructors

			#region ICallback Implementation

			public void OnSuccess()
			{
				onSuccessAction?.Invoke();
			}

			public void OnFailure(IxdaRiaError error)
			{
				onFailureAction?.Invoke(error);
			}

			#endregion ICallback Implementation
		}

		#endregion Helper Classes
	}
}
