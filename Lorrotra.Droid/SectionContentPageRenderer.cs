using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Lorrotra.SectionContentPage), typeof(Lorrotra.Droid.SectionContentPageRenderer))]

namespace Lorrotra.Droid
{
    /// <summary>
    /// Requests an interstitial when attached and, after each one is shown, requests another one
    /// after a delay while the page stays attached.
    /// </summary>
    public class SectionContentPageRenderer : PageRenderer
    {
        PublisherInterstitialAd adInterstitial;

        public SectionContentPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            this.CreateAndRequestInterstitial();
        }

        protected override void OnDetachedFromWindow()
        {
            // Ends the interstitial cycle; attaching again starts a new one.
            this.adInterstitial = null;
            if (Element == null)
            {
                return;
            }

            base.OnDetachedFromWindow();
        }

        private void CreateAndRequestInterstitial()
        {
            SectionContentPage page = Element as SectionContentPage;

            // Pages without an ad unit id never request an interstitial.
            if (page == null || page.IntersitialAdUnitId == null)
            {
                return;
            }

            this.adInterstitial = new PublisherInterstitialAd(Context);
            this.adInterstitial.AdUnitId = page.IntersitialAdUnitId;
            this.adInterstitial.AdListener = new CustomAdListener(this, this.adInterstitial);
            var builder = new PublisherAdRequest.Builder();
            if (AdManager.Shared.TestMode)
            {
                builder.AddTestDevice("YOUR_TEST_DEVICE_ID");
            }
            this.adInterstitial.LoadAd(builder.Build());
        }

        private class CustomAdListener : AdListener
        {
            SectionContentPageRenderer parent;
            PublisherInterstitialAd publisherInterstitialAd;

            public CustomAdListener(SectionContentPageRenderer parent, PublisherInterstitialAd publisherInterstitialAd)
            {
                this.parent = parent;
                this.publisherInterstitialAd = publisherInterstitialAd;
            }

            /// <summary>
            /// async void: the wait runs on after the callback returns, and any exception it throws
            /// is not seen by the caller.
            /// </summary>
            public async override void OnAdLoaded()
            {
                if (this.publisherInterstitialAd.IsLoaded)
                {
                    var shown = this.publisherInterstitialAd;
                    // The ad is shown only while some activity is current; otherwise it is
                    // disposed without showing.
                    if (Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity != null)
                    {
                        this.publisherInterstitialAd.Show();
                    }
                    else
                    {
                        this.publisherInterstitialAd.Dispose();
                    }

                    this.publisherInterstitialAd = null;

                    // Waits 60 s in test mode and 5 min otherwise before requesting the next ad,
                    // unless the page was detached (or attached again, with a cycle of its own)
                    // meanwhile. The new request makes a new listener, so this one drops parent.
                    int delay = AdManager.Shared.TestMode ? 60000 : 300000;
                    await Task.Delay(delay);

                    if (this.parent.adInterstitial == shown)
                        this.parent.CreateAndRequestInterstitial();
                    this.parent = null;
                }
            }

            /// <summary>
            /// A failed load ends the cycle; nothing requests another ad after this.
            /// </summary>
            public override void OnAdFailedToLoad(int errorCode)
            {
                this.publisherInterstitialAd = null;
                this.parent = null;
            }
        }
    }
}
