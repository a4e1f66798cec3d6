/*
 * Renders a Forms ad element as a native FrameLayout holding one medium rectangle ad banner, and
 * keeps banners in a static cache shared by all renderers. OnElementChanged takes a cached banner
 * or creates and loads a new one, detaches it from its old container and places it in this
 * renderer's control. Preload makes banners ahead of time for a list, without any element. The
 * listeners resolve the owning list or page only when the load finishes, and record the outcome
 * there, or hide or remove the ad after a failure.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.OS;
using Android.Views;
using Android.Widget;
using Lorrotra;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Android.Widget.Button;
using FrameLayout = Android.Widget.FrameLayout;

[assembly: ExportRenderer(typeof(Lorrotra.AdViewRenderer), typeof(Lorrotra.Droid.AdViewRenderer))]
namespace Lorrotra.Droid
{
    /// <summary>
    /// Hosts a medium rectangle ad banner and shares banners across renderers through a static
    /// cache keyed by ad unit id.
    /// </summary>
    public class AdViewRenderer : ViewRenderer<Lorrotra.AdViewRenderer, FrameLayout>
    {
        /// <summary>
        /// Banner shown in this renderer's control. It stays null until the first element change
        /// with a non-empty ad unit id, and it decides whether a new control is created or the
        /// existing one is reused.
        /// </summary>
        private PublisherAdView currentBanner;

        /// <summary>
        /// Walks up the element's Forms parents to the nearest ancestor of exactly this type.
        /// Returns null when the element is not an AdView or no such ancestor exists.
        /// </summary>
        public AdEnabledListView AdEnabledListView
        {
            get
            {
                if (this.Element is AdView adView)
                {
                    return GetParentOfType(typeof(AdEnabledListView), adView) as AdEnabledListView;
                }

                return null;
            }
        }

        /// <summary>
        /// Found by searching the activity's whole native view tree for the page renderer, not
        /// through this element's parents.
        /// </summary>
        public CarouselPage CarouselPage => ((GetTypeFromRoot(typeof(CarouselPageRenderer)) as CarouselPageRenderer)?.Element);

        public ArticleCarouselPage ArticleCarouselPage => (((GetTypeFromRoot(typeof(CustomCarouselPageRenderer)) as CustomCarouselPageRenderer))?.Element as ArticleCarouselPage);

        /// <summary>
        /// Set only when the element's great-grandparent is exactly an ArticlePage; any other
        /// nesting depth gives null.
        /// </summary>
        public ArticlePage ArticlePage => this.Element?.Parent?.Parent?.Parent as ArticlePage;

        /// <summary>
        /// Looks up the named banner layout inside the great-grandparent StackLayout, and returns
        /// null when the element is not nested that way.
        /// </summary>
        public Xamarin.Forms.StackLayout RadioContainer
        {
            get
            {
                if (this.Element is AdView adView)
                {
                    if (adView?.Parent?.Parent?.Parent is Xamarin.Forms.StackLayout s)
                        return s.FindByName<Xamarin.Forms.StackLayout>("BannerAdLayout");
                }

                return null;
            }
        }

        /// <summary>
        /// Found through the native view tree, like the carousel pages, so it reflects what is on
        /// screen rather than where this ad sits.
        /// </summary>
        public NewspaperArticlePage NewspaperArticlePage => ((GetTypeFromRoot(typeof(NewspaperArticlePageRenderer)) as NewspaperArticlePageRenderer))?.Element as NewspaperArticlePage;

        public AdViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Shared by all renderers; a banner can move between containers, so it is detached from
        /// its old parent before each reuse.
        /// </summary>
        public static Dictionary<string, PublisherAdView> LoadedAds = new Dictionary<string, PublisherAdView>();

        /// <summary>
        /// The temporary renderer only supplies a Context and the request helpers. It gets no
        /// element, so its banner reports to the list through CustomPreloadAdListener.
        /// </summary>
        public static void Preload(Context context, AdEnabledListView list, string adUnitId)
        {
            AdViewRenderer preloader = new AdViewRenderer(context);
            preloader.PreloadAd(list, adUnitId);
        }

        private void PreloadAd(AdEnabledListView list, string adUnitId)
        {
            // Any recorded state, including failure, prevents a second preload of the same unit.
            if (list.LoadStateForAds.ContainsKey(adUnitId))
                return;

            PublisherAdView adView = new PublisherAdView(this.Context);
            adView.AdUnitId = adUnitId;
            adView.SetAdSizes(AdSize.MediumRectangle);
            adView.AdListener = new CustomPreloadAdListener(list, adUnitId);
            adView.LoadAd(GetRequest());
            // Caching lets a later OnElementChanged for the same unit pick this banner up instead
            // of requesting again. The list's load state is written only when the listener fires.
            LoadedAds[adUnitId] = adView;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Lorrotra.AdViewRenderer> e)
        {
            base.OnElementChanged(e);

            // A null or empty id skips everything, so no native control is set.
            string adUnitId = (Element as AdView).AdUnitId;
            if (!string.IsNullOrEmpty(adUnitId))
            {
                // First element for this renderer: a new FrameLayout control is created below.
                // Otherwise the existing control is reused and only its banner is swapped.
                if (currentBanner == null)
                {
                    var ads = this.AdEnabledListView?.LoadStateForAds;
                    // Both counts are already zero here, so the Clear call has no effect.
                    if (ads?.Count == 0 && AdViewRenderer.LoadedAds.Count == 0)
                        AdViewRenderer.LoadedAds.Clear();

                    if (LoadedAds.ContainsKey(adUnitId))
                    {
                        // Inside an ad-enabled list the cached banner is reused as it stands,
                        // keeping whatever load its listener is still tracking.
                        currentBanner = LoadedAds[adUnitId];
                        // Outside an ad-enabled list the cached banner is discarded and a new
                        // request is made.
                        if (ads == null)
                        {
                            LoadedAds.Remove(adUnitId);

                            currentBanner = CreateBanner(adUnitId);
                            currentBanner.AdListener = new CustomAdListener(this, adUnitId);
                            currentBanner.LoadAd(GetRequest());
                            LoadedAds[adUnitId] = currentBanner;
                        }
                    }
                    else
                    {
                        currentBanner = CreateBanner(adUnitId);
                        currentBanner.AdListener = new CustomAdListener(this, adUnitId);
                        currentBanner.LoadAd(GetRequest());
                        LoadedAds[adUnitId] = currentBanner;
                    }

                    (currentBanner?.Parent as FrameLayout)?.RemoveAllViews();
                    // The line above detaches the banner from its earlier FrameLayout, because an
                    // Android view can have only one parent. Only then can it be added to the new
                    // control.
                    this.SetNativeControl(CreateControl());
                    Control.AddView(currentBanner);
                }
                else
                {
                    PublisherAdView view = null;

                    // Here a cached banner is reused even outside an ad-enabled list, unlike the
                    // first-element path.
                    if (LoadedAds.ContainsKey(adUnitId))
                        view = LoadedAds[adUnitId];
                    else
                    {
                        // Marks the unit as pending before the request. The listener later
                        // overwrites this with IsLoaded or FailedToLoad.
                        var ads = this.AdEnabledListView?.LoadStateForAds;
                        if (ads != null)
                            ads[adUnitId] = AdLoadState.WaitForLoad;

                        view = CreateBanner(adUnitId);
                        view.AdListener = new CustomAdListener(this, adUnitId);
                        view.LoadAd(GetRequest());
                        // Add throws if the key exists, but the key was checked just above.
                        LoadedAds.Add(adUnitId, view);
                    }

                    (view?.Parent as FrameLayout)?.RemoveAllViews();
                    // The new element's banner takes the place of the one shown so far.
                    Control.RemoveAllViews();
                    Control.AddView(view);
                    currentBanner = view;
                }
            }
        }

        /// <summary>
        /// Only configures the banner. Every caller sets the listener before LoadAd, so the load's
        /// callbacks reach it, and then stores the banner in LoadedAds.
        /// </summary>
        PublisherAdView CreateBanner(string adUnitId)
        {
            var adView = new PublisherAdView(this.Context);
            adView.AdUnitId = adUnitId;
            adView.SetAdSizes(AdSize.MediumRectangle);

            return adView;
        }

        FrameLayout CreateControl()
        {
            return new FrameLayout(Context);
        }

        /// <summary>
        /// A fresh request is built for each load. Test devices are added only while AdManager's
        /// TestMode is set.
        /// </summary>
        PublisherAdRequest GetRequest()
        {
            var builder = new PublisherAdRequest.Builder();

            if (AdManager.Shared.TestMode)
            {
                builder.AddTestDevice("TEST_DEVICE_ID_1");
                builder.AddTestDevice("TEST_DEVICE_ID_2");
            }

            return builder.Build();
        }

        /// <summary>
        /// Starts at the ad but tests only its parents, so the ad itself never matches. Reaching
        /// the root without a match gives null.
        /// </summary>
        object GetParentOfType(Type type, AdView ad)
        {
            Element parent = ad;
            // Matches the exact type only; subclasses are not found.
            while (parent.Parent != null)
            {
                if (parent.Parent.GetType() == type)
                {
                    return parent.Parent;
                }
                parent = parent.Parent;
            }
            return null;
        }

        object GetTypeFromRoot(Type type)
        {
            // The search starts from the root of the main activity's content view, so any matching
            // renderer on screen can be returned.
            MainActivity activity = MainActivity.GetInstance();
            ViewGroup rootView = activity.FindViewById(Window.IdAndroidContent).RootView as ViewGroup;
            return RecursiveLoopChildren(type, rootView);
        }

        public object RecursiveLoopChildren(Type type, ViewGroup root)              
        {
            // Searches children from last to first, depth first, so the topmost match is found
            // first.
            for (int i = root.ChildCount - 1; i >= 0; i--)
            {
                Android.Views.View child = root.GetChildAt(i);
                // Exact type comparison, so subclasses do not match. Non-matching groups are
                // searched before earlier siblings.
                if (child.GetType() == type)
                    return child;
                else if (child is ViewGroup)
                {
                    object match = RecursiveLoopChildren(type, (ViewGroup)child);
                    if (match != null)
                        return match;
                }    
            }
            return null;
        }

        class CustomAdListener : AdListener
        {
            /// <summary>
            /// The renderer is kept so that the owners are resolved at callback time, through its
            /// properties, rather than when the listener was made.
            /// </summary>
            AdViewRenderer viewRenderer;
            string adUnitId;

            public CustomAdListener(AdViewRenderer viewRenderer, string adUnitId)
            {
                this.viewRenderer = viewRenderer;
                this.adUnitId = adUnitId;
            }

            /// <summary>
            /// Reports success to the first owner found: the list, then the carousel page, then the
            /// newspaper page.
            /// </summary>
            public override void OnAdLoaded()
            {
                // For example, a banner inside a list only becomes IsLoaded there; the pages are
                // not checked.
                var ads = this.viewRenderer?.AdEnabledListView?.LoadStateForAds;
                if (ads != null)
                {
                    ads[adUnitId] = AdLoadState.IsLoaded;
                    return;
                }

                if (this.viewRenderer?.ArticleCarouselPage is ArticleCarouselPage page)
                {
                    // The page's AdContainer is keyed by ad unit id; true marks that unit as
                    // loaded.
                    page.AdContainer[this.adUnitId] = true;
                    return;
                }

                if (this.viewRenderer?.NewspaperArticlePage is NewspaperArticlePage nap)
                {
                    nap.AdContainer[this.adUnitId] = true;
                }
            }

            /// <summary>
            /// After recording the failure, hides the radio banner container, or else removes the
            /// ad from the carousel or newspaper pages.
            /// </summary>
            public override void OnAdFailedToLoad(int errorCode)
            {
                var ads = this.viewRenderer?.AdEnabledListView?.LoadStateForAds;
                // Unlike OnAdLoaded, recording the list state does not return, so the radio,
                // carousel and newspaper checks still run.
                if (ads != null)
                    ads[adUnitId] = AdLoadState.FailedToLoad;

                var radioContainer = this.viewRenderer?.RadioContainer;
                if (radioContainer != null)
                {
                    radioContainer.IsVisible = false;

                    return;
                }

                // Both checks are needed because MarkAdForRemoval takes the element as well as the
                // page.
                if (this.viewRenderer?.ArticleCarouselPage is ArticleCarouselPage page && this.viewRenderer?.Element is AdView ad)
                {
                    page.viewModel.MarkAdForRemoval(page, ad);
                    // Evicts the failed banner so the next render requests a fresh one.
                    AdViewRenderer.LoadedAds.Remove(this.adUnitId);
                    return;
                }

                if (this.viewRenderer?.NewspaperArticlePage is NewspaperArticlePage nap)
                {
                    // The page passes itself as the page whose carousel ad pages are removed.
                    nap.RemoveCarouselAdPages(nap);
                }
            }
        }

        /// <summary>
        /// Listener for preloaded banners, which have no renderer and only update the list's load
        /// state.
        /// </summary>
        class CustomPreloadAdListener : AdListener
        {
            /// <summary>
            /// The list is held directly, since a preloaded banner has no renderer to resolve it
            /// through.
            /// </summary>
            AdEnabledListView adEnabledListView;
            string adUnitId;

            public CustomPreloadAdListener(AdEnabledListView adEnabledListView, string adUnitId)
            {
                this.adEnabledListView = adEnabledListView;
                this.adUnitId = adUnitId;
            }

            public override void OnAdLoaded()
            {
                // Records the same states as CustomAdListener, but without any page fallback or
                // eviction from LoadedAds.
                var ads = this.adEnabledListView?.LoadStateForAds;
                if (ads != null)
                    ads[adUnitId] = AdLoadState.IsLoaded;
            }

            public override void OnAdFailedToLoad(int errorCode)
            {
                var ads = this.adEnabledListView?.LoadStateForAds;
                if (ads != null)
                    ads[adUnitId] = AdLoadState.FailedToLoad;
            }
        }
    }
}
