/*
 * Renders a TabBarPage as a BottomBar along the bottom edge, with the selected child page's native
 * view filling the space above it. OnElementChanged builds the bar with one tab per child page and
 * shows tab 0. After that, the bar reports taps through the IOnTabClickListener methods, and
 * ShowPage swaps the current page. Each page's renderer is created on its first visit and then
 * kept, so later switches only hide the old view and show the new one. _currentPage,
 * _lastSelectedTabIndex and _bottomBar are shared by layout, switching and cleanup.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using BottomNavigationBar;
using BottomNavigationBar.Listeners;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ResourceManager = Xamarin.Forms.Platform.Android.ResourceManager;
using AView = Android.Views.View;
using Color = Android.Graphics.Color;

[assembly: ExportRenderer(typeof(Lorrotra.TabBarPage), typeof(Lorrotra.Droid.MainPageRenderer))]

namespace Lorrotra.Droid
{
    internal class MainPageRenderer : VisualElementRenderer<TabBarPage>, IOnTabClickListener
    {
        private BottomBar _bottomBar;
        private Page _currentPage;
        private int _lastSelectedTabIndex = -1;
        
        public MainPageRenderer(Context context) : base(context)
        {
            // AutoPackage false keeps the base renderer from adding views for the element's
            // children. LoadCurrentPage instead adds each page's view when that page is first
            // shown.
            AutoPackage = false;
        }

        public void OnTabSelected(int position)
        {
            LoadPageContent(position);
        }

        /// <summary>
        /// A tap on the tab that is already selected goes to the element instead of reloading the
        /// page.
        /// </summary>
        public void OnTabReSelected(int position)
        {
            Element.OnTabReSelected(position);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TabBarPage> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
            {
                ClearElement(e.OldElement);
            }
            if (e.NewElement != null)
            {
                InitializeElement(e.NewElement);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearElement(Element);
            }
            base.Dispose(disposing);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            if (Element == null)
                return;

            int width = r - l;
            int height = b - t;

            // The bar is measured twice: first with unspecified height to learn its natural
            // height, then exactly at that height. It is then placed flush with the bottom. In a
            // 1080 by 1920 pixel area with a bar 168 high, the bar spans 1752 to 1920.
            _bottomBar.Measure(MeasureSpecFactory.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpecFactory.MakeMeasureSpec(height, MeasureSpecMode.Unspecified));
            int bottomBarHeight = _bottomBar.MeasuredHeight;
            _bottomBar.Measure(MeasureSpecFactory.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpecFactory.MakeMeasureSpec(bottomBarHeight, MeasureSpecMode.Exactly));
            _bottomBar.Layout(0, height - bottomBarHeight, width, height);

            // Forms layout works in device-independent units, so the remaining area is divided by
            // density. At density 3 the page gets 360 by 584 and is laid out at the origin.
            float density = Resources.System.DisplayMetrics.Density;
            double widthInDp = width / density;
            double heightInDp = (height - bottomBarHeight) / density;

            if (_currentPage != null)
            {
                var pageRenderer = Platform.GetRenderer(_currentPage);
                pageRenderer.Element.Measure(widthInDp, heightInDp);
                pageRenderer.Element.Layout(new Rectangle(0, 0, widthInDp, heightInDp));
                pageRenderer.UpdateLayout();
            }
            base.OnLayout(changed, l, t, r, b);
        }

        private void InitializeElement(TabBarPage element)
        {
            PopulateChildren(element);
        }

        private void PopulateChildren(TabBarPage element)
        {
            // Any earlier bar is removed before the new one is added, and tab 0 is shown at once.
            // _lastSelectedTabIndex starts at -1, so this first ShowPage call never matches it.
            _bottomBar?.RemoveFromParent();
            _bottomBar = CreateBottomBar(element.Children);
            AddView(_bottomBar);

            LoadPageContent(0);
        }

        private void ClearElement(TabBarPage element)
        {
            if (_currentPage != null)
            {
                var renderer = Platform.GetRenderer(_currentPage);
                if (renderer != null)
                {
                    renderer.ViewGroup.RemoveFromParent();
                    renderer.ViewGroup.Dispose();
                    renderer.Dispose();
                    _currentPage = null;
                }

                if (_bottomBar != null)
                {
                    _bottomBar.RemoveFromParent();
                    _bottomBar.Dispose();
                    _bottomBar = null;
                }
            }
        }

        private BottomBar CreateBottomBar(System.Collections.Generic.IEnumerable<Page> pages)
        {
            // The renderer registers itself as tab listener before any items exist. The text views
            // are styled only after PopulateBottomBarItems, because the walk can reach only views
            // that SetItems has created.
            var bar = new BottomBar(Context);
            bar.SetOnTabClickListener(this);
            bar.UseFixedMode();
            bar.NoTopOffset();
            bar.NoNavBarGoodness();
            bar.NoTabletGoodness();

            PopulateBottomBarItems(bar, pages);

            ApplyChangesToTextViews(bar);

            bar.ItemContainer.SetBackgroundResource(Resource.Drawable.appTabBarBackground);
            bar.SetActiveTabColor(new Color(ContextCompat.GetColor(Context, Resource.Color.appColor)));
            return bar;
        }

        /// <summary>
        /// Walks the bar's view tree recursively and styles every AppCompatTextView. The inset
        /// padding goes on the text view's parent group, once for each text view that group
        /// contains.
        /// </summary>
        private void ApplyChangesToTextViews(ViewGroup viewGroup)
        {
            int childCount = viewGroup.ChildCount;
            for (int i = 0; i < childCount; i++)
            {
                AView view = viewGroup.GetChildAt(i);
                if (view is ViewGroup)
                {
                    ApplyChangesToTextViews(view as ViewGroup);
                }
                else if (view is AppCompatTextView)
                {
                    // ColorStateList uses the first state set that matches, and the empty set
                    // matches every state, so it must stay last. Active tabs get the parsed color
                    // and all other tabs get black.
                    int[][] states = new int[][] {
                        new int[] { Android.Resource.Attribute.StateActive},
                        new int[] { }
                    };
                    int[] colors = new int[] {
                        Color.ParseColor("#e20005"),
                        Color.Black
                    };
                    var colorList = new ColorStateList(states, colors);

                    (view as AppCompatTextView).SetTypeface(
                        Typeface.CreateFromAsset(Context.Assets, "fonts/RobotoSlab-Regular.ttf"), TypefaceStyle.Normal);

                    (view as AppCompatTextView).SetPadding(0, 0, 0, 0);
                    (view as AppCompatTextView).SetMaxWidth(int.MaxValue);
                    (view as AppCompatTextView).SetTextColor(colorList);
                    (view as AppCompatTextView).SetTextSize(ComplexUnitType.Sp, 9);
                    (view as AppCompatTextView).Ellipsize = null;

                    int unselectedPadding = (int)(Context.Resources.GetDimension(Resource.Dimension.bottomTabbarInsetDp));
                    viewGroup.SetPadding(unselectedPadding, 0, unselectedPadding, 0);
                }
            }
        }

        private void PopulateBottomBarItems(BottomBar bar, System.Collections.Generic.IEnumerable<Page> pages)
        {
            // Tabs follow Children order, so a tab position is also an index into
            // Element.Children.
            var elements = pages.Select(x => new BottomBarTab(ResourceManager.GetDrawable(Context.Resources, x.Icon), x.Title));
            
            bar.SetItems(elements.ToArray());
        }

        private void LoadPageContent(int position)
        {
            ShowPage(position);
        }
        
        private void ShowPage(int position)
        {
            if (position != _lastSelectedTabIndex)
            {
                Element.CurrentPage = Element.Children[position];
                if (Element.CurrentPage != null)
                {
                    // Only a page that is a CustomNavigationPage gets NotifyAppearing; the cast
                    // yields null for any other page.
                    LoadPageContent(Element.CurrentPage);
                    (Element.CurrentPage as CustomNavigationPage)?.NotifyAppearing();
                }
            }
            _lastSelectedTabIndex = position;
        }

        private void LoadPageContent(Page page)
        {
            // The old page is hidden before _currentPage changes, because UnloadCurrentPage works
            // on whatever that field holds.
            UnloadCurrentPage();
            _currentPage = page;
            LoadCurrentPage();
            Element.CurrentPage = _currentPage;
        }

        private void LoadCurrentPage()
        {
            // On a first visit the renderer is created and registered with Platform.SetRenderer,
            // so GetRenderer finds it later and its view is added only once. On later visits only
            // a TabBarPage gets SendAppearing.
            var renderer = Platform.GetRenderer(_currentPage);
            if (renderer == null)
            {
                renderer = Platform.CreateRenderer(_currentPage);
                Platform.SetRenderer(_currentPage, renderer);
                AddView(renderer.ViewGroup);
            }
            else
            {
                (_currentPage as TabBarPage)?.SendAppearing();
            }
            // Set in both branches because UnloadCurrentPage leaves a previously shown view Gone.
            renderer.ViewGroup.Visibility = ViewStates.Visible;
        }

        private void UnloadCurrentPage()
        {
            if (_currentPage != null)
            {
                (_currentPage as TabBarPage)?.SendDisappearing();
                var oldRenderer = Platform.GetRenderer(_currentPage);
                if (oldRenderer != null)
                {
                    oldRenderer.ViewGroup.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Android keeps the mode in the top two bits of a measure spec and the size in the low 30
        /// bits, which GetSize masks out. MakeMeasureSpec adds the mode value to the size, so 1080
        /// with Exactly gives 0x40000000 + 1080, and GetSize returns 1080. Sizes must stay below
        /// 2^30.
        /// </summary>
        internal static class MeasureSpecFactory
        {
            public static int GetSize(int measureSpec)
            {
                return measureSpec & 0x3FFFFFFF;
            }

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
            {
                return size + (int) mode;
            }
        }
    }
}
