/*
 * Replaces the Android pager that Xamarin.Forms' CarouselPageRenderer builds for
 * CustomCarouselPage with one whose swiping can be switched off. After the base renderer has set
 * up its pager, the private _viewPager field is read by reflection, and that pager is removed,
 * stripped of its page-change listeners and disposed. A CustomViewPager is then added and written
 * back into the same field, so the base class keeps working with it. The Forms page receives two
 * commands that flip the pager's IsPagingEnabled flag, which the pager checks on every touch.
 */
using Android.Content;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Util;
using Android.Support.V4.View;
using Android.Views;

[assembly: ExportRenderer(typeof(Lorrotra.CustomCarouselPage), typeof(Lorrotra.Droid.CustomCarouselPageRenderer))]

namespace Lorrotra.Droid
{
    public class CustomCarouselPageRenderer : CarouselPageRenderer
    {
        private CustomViewPager viewPager;

        public CustomCarouselPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CarouselPage> e)
        {
            base.OnElementChanged(e);

            // Looks up the private field on the direct base type; if the field is absent or holds
            // no pager, the renderer keeps the stock pager and sets no commands.
            var viewPagerField = GetType().BaseType.GetField("_viewPager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (viewPagerField == null)
                return;

            var rootViewPager = viewPagerField.GetValue(this) as ViewPager;
            if (rootViewPager == null)
                return;

            RemoveView(rootViewPager);
            rootViewPager.ClearOnPageChangeListeners();
            rootViewPager.Dispose();

            viewPager = new CustomViewPager(Context); //Construct your own custom viewPager
            AddView(viewPager);
            // Keeps every page alive instead of recreating pages as they go off-screen.
            viewPager.OffscreenPageLimit = int.MaxValue;

            var customCarouselPage = Element as CustomCarouselPage;
            customCarouselPage.DisableGestureRecognizersCommand = new Command(DisableGestureRecognizers);
            customCarouselPage.EnableGestureRecognizersCommand = new Command(EnableGestureRecognizers);

            viewPagerField.SetValue(this, viewPager); //Set the updated viewPager
        }

        public void EnableGestureRecognizers()
        {
            viewPager.IsPagingEnabled = true;
        }

        public void DisableGestureRecognizers()
        {
            viewPager.IsPagingEnabled = false;
        }

        /// <summary>
        /// While IsPagingEnabled is false, both touch handlers return false, so the pager ignores
        /// swipes and does not take touches away from the page content.
        /// </summary>
        private class CustomViewPager : ViewPager
        {
            public bool IsPagingEnabled { get; set; }

            public CustomViewPager(Context context) : base(context)
            {
                init();
            }

            public CustomViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
            {
                init();
            }

            protected CustomViewPager(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
                init();
            }

            private void init()
            {
                IsPagingEnabled = true;
            }

            public override bool OnTouchEvent(MotionEvent ev)
            {
                if (!IsPagingEnabled)
                {
                    return false;
                }
                return base.OnTouchEvent(ev);
            }

            public override bool OnInterceptTouchEvent(MotionEvent ev)
            {
                if (!IsPagingEnabled)
                {
                    return false;
                }
                return base.OnInterceptTouchEvent(ev);
            }
        }
    }
}
