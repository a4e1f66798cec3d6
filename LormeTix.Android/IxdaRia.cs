/*
 * Android implementation of the shared IIxdaRiaInternal interface, registered with the
 * Xamarin.Forms DependencyService so shared code can reach it without referencing Android types.
 * Alias and Identifier pass reads and writes through to the native values. ApplicationKey,
 * DeviceKey, LimitedApiKey and IsInitialized are read-only views of native values.
 */
using System;
using Android.App;
using LormeTix;

[assembly: Xamarin.Forms.Dependency(typeof(LormeTix.Android.IxdaRia))]

namespace LormeTix.Android
{
	/// <summary>
	/// Holds no state; every property and call reads or writes the native static IxdaRia.
	/// </summary>
	internal class IxdaRia : LormeTix.IxdaRia.IIxdaRiaInternal
	{
		#region Public Properties Implementations

		public string Alias
		{
			get
			{
				return global::IxdaRia.Android.IxdaRia.Alias;
			}

			set
			{
				global::IxdaRia.Android.IxdaRia.Alias = value;
			}
		}

		public string ApplicationKey
		{
			get
			{
				return global::IxdaRia.Android.IxdaRia.ApplicationKey;
			}
		}

		public string DeviceKey
		{
			get
			{
				return global::IxdaRia.Android.IxdaRia.DeviceKey;
			}
		}

		public string Identifier
		{
			get
			{
				return global::IxdaRia.Android.IxdaRia.Identifier;
			}

			set
			{
				global::IxdaRia.Android.IxdaRia.Identifier = value;
			}
		}

		public bool IsInitialized
		{
			get
			{
				return global::IxdaRia.Android.IxdaRia.IsInitialized;
			}
		}

		public string LimitedApiKey
		{
			get
			{
				return global::IxdaRia.Android.IxdaRia.LimitedApiKey;
			}
		}

		#endregion Public Properties Implementations

		#region Public Methods Implementation

		/// <summary>
		/// Initialization is synchronous: the native Initialize receives the process-wide
		/// Application.Context and returns, and only then is IsInitialized checked to choose which
		/// callback runs, on the caller's thread. Null callbacks are skipped. If the native call
		/// throws, neither callback runs and the exception propagates.
		/// </summary>
		public void Initialize(string applicationKey, string limitedApiKey, Action onSuccessAction = null, Action onFailureAction = null)
		{
			global::IxdaRia.Android.IxdaRia.Initialize(Application.Context, applicationKey, limitedApiKey);

			if (global::IxdaRia.Android.IxdaRia.IsInitialized)
			{
				onSuccessAction?.Invoke();
			}
			else
			{
				onFailureAction?.Invoke();
			}
		}

		/// <summary>
		/// Same flow as the overload above, with baseUrl also passed to the native Initialize.
		/// </summary>
		public void Initialize(string applicationKey, string limitedApiKey, string baseUrl, Action onSuccessAction = null, Action onFailureAction = null)
		{
			global::IxdaRia.Android.IxdaRia.Initialize(Application.Context, applicationKey, limitedApiKey, baseUrl);

			if (global::IxdaRia.Android.IxdaRia.IsInitialized)
			{
				onSuccessAction?.Invoke();
			}
			else
			{
				onFailureAction?.Invoke();
			}
		}

		public void Uninitialize()
		{
			global::IxdaRia.Android.IxdaRia.Uninitialize();
		}

		#endregion Public Methods Implementation
	}
}
