// Stand-in for Google Mobile Ads (Android.Gms.Ads, .DoubleClick): the ad service fills every
// request with a blank ad (a plain view of the ad's size; the listener's OnAdLoaded on the main
// loop), unless a test's own call (AdService.FailNextRequest) makes the next one fail
// (OnAdFailedToLoad with the error code); it logs each request and each interstitial shown.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Gms.Ads
{
	public class AdListener : Java.Lang.Object
	{
		public virtual void OnAdLoaded() { }

		public virtual void OnAdFailedToLoad(int errorCode) { }
	}

	/// <summary>An ad's size in dp.</summary>
	public sealed class AdSize : Java.Lang.Object
	{
		AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public static AdSize MediumRectangle { get; } = new AdSize(300, 250);

		public int Width { get; }

		public int Height { get; }
	}

	public class AdRequest : Java.Lang.Object
	{
		public const int ErrorCodeNoFill = 3;
	}

	/// <summary>The ad network as the app's requests reach it.</summary>
	public static class AdService
	{
		static readonly Queue<int> failures = new Queue<int>();
		static readonly List<string> log = new List<string>();

		/// <summary>What the network has seen: each request with its outcome, each interstitial shown.</summary>
		public static IReadOnlyList<string> Log {
			get {
				lock (log)
					return log.ToList();
			}
		}

		internal static void Write(string line)
		{
			lock (log)
				log.Add(line);
			Console.WriteLine("[Ads] " + line);
		}

		/// <summary>Makes the next request fail with the error code (a test's own call).</summary>
		public static void FailNextRequest(int errorCode = AdRequest.ErrorCodeNoFill)
		{
			lock (failures)
				failures.Enqueue(errorCode);
		}

		/// <summary>Answers a request on the main loop: a blank ad, or the failure a test asked for.</summary>
		internal static void Serve(string adUnitId, Action loaded, Action<int> failed)
		{
			if (string.IsNullOrEmpty(adUnitId))
				throw new InvalidOperationException("The ad unit ID must be set before loadAd is called.");
			int? failure;
			lock (failures)
				failure = failures.Count > 0 ? failures.Dequeue() : (int?)null;
			Write($"request {adUnitId}: " + (failure == null ? "filled" : $"failed ({failure})"));
			MainLoop.Post(() => {
				if (failure == null)
					loaded();
				else
					failed(failure.Value);
			});
		}
	}
}

namespace Android.Gms.Ads.DoubleClick
{
	public class PublisherAdRequest : Java.Lang.Object
	{
		PublisherAdRequest(List<string> testDevices) { TestDevices = testDevices; }

		public IReadOnlyList<string> TestDevices { get; }

		public class Builder : Java.Lang.Object
		{
			readonly List<string> testDevices = new List<string>();

			public Builder AddTestDevice(string deviceId)
			{
				testDevices.Add(deviceId);
				return this;
			}

			public PublisherAdRequest Build() => new PublisherAdRequest(testDevices.ToList());
		}
	}

	/// <summary>A banner: once loaded it holds a blank view of its ad size.</summary>
	public class PublisherAdView : ViewGroup
	{
		AdSize[] sizes = new AdSize[0];

		public PublisherAdView(Context context) : base(context) { }

		public string AdUnitId { get; set; }

		public AdListener AdListener { get; set; }

		public AdSize AdSize => sizes.FirstOrDefault();

		public void SetAdSizes(params AdSize[] adSizes) => sizes = adSizes;

		public void LoadAd(PublisherAdRequest request)
		{
			AdService.Serve(AdUnitId, () => {
				RemoveAllViews();
				var metrics = Resources.DisplayMetrics;
				AddView(new View(Context) { LayoutParameters = new LayoutParams((int)(AdSize.Width * metrics.Density), (int)(AdSize.Height * metrics.Density)) });
				AdListener?.OnAdLoaded();
			}, code => AdListener?.OnAdFailedToLoad(code));
		}

		/// <summary>Done with the banner: its listener hears nothing more.</summary>
		public void Destroy() => AdListener = null;
	}

	/// <summary>A full-screen ad: loaded, then shown once.</summary>
	public class PublisherInterstitialAd : Java.Lang.Object
	{
		public PublisherInterstitialAd(Context context) { }

		public string AdUnitId { get; set; }

		public AdListener AdListener { get; set; }

		public bool IsLoaded { get; private set; }

		public void LoadAd(PublisherAdRequest request) => AdService.Serve(AdUnitId, () => {
			IsLoaded = true;
			AdListener?.OnAdLoaded();
		}, code => AdListener?.OnAdFailedToLoad(code));

		public void Show()
		{
			if (!IsLoaded)
				return;
			IsLoaded = false;
			AdService.Write($"interstitial {AdUnitId} shown");
		}
	}
}
