/*
 * Builds the native Android screen for NewspaperSectionPage: a category spinner, a pull-to-refresh
 * article list that mixes articles with ad banners, and a panel shown when there are no articles.
 * The renderer inflates the layout once and reads categories and articles from the Forms page's
 * ViewModel. It reacts to the page's property changes by rebinding the list, toggling the refresh
 * indicator or swapping the list for the empty panel. User actions (category choice, article tap,
 * refresh) go back to the Forms page as method calls, and the page receives a ResetListCommand
 * that scrolls the list to the top. The same file also holds NewspaperArticlePageRenderer, a
 * carousel renderer that swaps in a pager whose swiping can be disabled.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Java.Lang;
using Lorrotra.Models;
using Square.Picasso;
using View = Android.Views.View;
using ListView = Android.Widget.ListView;
using Button = Android.Widget.Button;

[assembly: ExportRenderer(typeof(Lorrotra.NewspaperSectionPage), typeof(Lorrotra.Droid.NewspaperSectionPageRenderer))]
[assembly: ExportRenderer(typeof(Lorrotra.NewspaperArticlePageRenderer), typeof(Lorrotra.Droid.NewspaperArticlePageRenderer))]

namespace Lorrotra.Droid
{
    public class NewspaperSectionPageRenderer : PageRenderer
    {
        /// <summary>
        /// These must match the property names raised by the Forms page, since
        /// OnElementPropertyChanged switches on them.
        /// </summary>
        private const string NewspaperCategoriesProperty = "NewspaperCategories";
        private const string CurrentNewspaperCategoryProperty = "CurrentNewspaperCategory";
        private const string NewspaperArticlesProperty = "NewspaperArticles";
        private const string RefreshingProperty = "Refreshing";

        private SwipeRefreshLayout listContainer;

        private Spinner spinner;
        private SpinnerAdapter spinnerAdapter;

        private ListView list;
        private ListAdapter listAdapter;

        private LinearLayout noInternetContainer;

        private Button refreshButton;

        /// <summary>
        /// Element cast to the Forms page, or null if the element is of another type. The
        /// properties below read straight from its ViewModel, so they return current values on
        /// every access.
        /// </summary>
        private NewspaperSectionPage FormsPage => Element as NewspaperSectionPage;

        /// <summary>
        /// The inflater used in OnElementChanged comes from this, so the renderer's context must be
        /// an Activity.
        /// </summary>
        private Activity Activity => Context as Activity;

        private NewspaperCategory[] NewspaperCategories => FormsPage.ViewModel.NewspaperCategories;

        public NewspaperCategory CurrentNewspaperCategory => FormsPage.ViewModel.CurrentNewspaperCategory;

        public List<BaseListItem> NewspaperArticles => FormsPage.ViewModel.NewspaperArticles;

        public bool Refreshing => FormsPage.ViewModel.Refreshing;

        public NewspaperSectionPageRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            // Builds the view only for a fresh element; an element swap or a cleared element
            // returns early, so the layout is never inflated twice.
            if (e.OldElement != null || Element == null)
            {
                return;
            }

            // Inflated without attaching (false) and then added explicitly, so it becomes the
            // child that OnLayout sizes.
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.NewspaperSectionLayout, this, false);
            AddView(view);

            listContainer = view.FindViewById<SwipeRefreshLayout>(Resource.Id.listContainer);
            listContainer.Refresh += (sender, eventArgs) => Refresh();

            spinner = view.FindViewById<Spinner>(Resource.Id.spinner);
            spinner.ItemSelected += OnSpinnerItemClicked;
            spinnerAdapter = new SpinnerAdapter(Context);
            // The categories are copied into the adapter here, when the view is built.
            spinnerAdapter.SetItems(NewspaperCategories);

            list = view.FindViewById<ListView>(Resource.Id.list);
            noInternetContainer = view.FindViewById<LinearLayout>(Resource.Id.noInternetContainer);

            TextView noDataLabel = view.FindViewById<TextView>(Resource.Id.noDataLabel);
            ApplyFont(noDataLabel, "fonts/OpenSans-Regular.ttf");

            TextView doYouWanRefreshDataLabel = view.FindViewById<TextView>(Resource.Id.doYouWanRefreshDataLabel);
            ApplyFont(doYouWanRefreshDataLabel, "fonts/OpenSans-Regular.ttf");

            refreshButton = view.FindViewById<Button>(Resource.Id.refreshButton);
            refreshButton.Click += (s, ev) => Refresh();
            ApplyFont(refreshButton, "fonts/OpenSans-Bold.ttf");

            listAdapter = new ListAdapter(Context);
            listAdapter.ArticleClicked += OnArticlesClicked;

            // The adapters are attached only after both are set up and the article click handler
            // is wired.
            spinner.Adapter = spinnerAdapter;
            list.Adapter = listAdapter;

            // Gives the Forms page a command that runs ResetList to bring the list back to its
            // top.
            FormsPage.ResetListCommand = new Command(ResetList);
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case NewspaperCategoriesProperty:
                    OnNewspaperCategoriesChanged();
                    break;
                case CurrentNewspaperCategoryProperty:
                    OnCurrentNewspaperCategoryChanged();
                    break;
                case NewspaperArticlesProperty:
                    OnNewspaperArticlesChanged();
                    break;
                case RefreshingProperty:
                    OnRefreshingChanged();
                    break;
            }
        }

        /// <summary>
        /// After the base pass, the inflated child at index 0 is measured and laid out with exact
        /// specs so that it fills the renderer; for bounds 0..1080 by 0..1920 it gets exactly
        /// 1080×1920 at the origin.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            var msw = MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly);
            var msh = MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly);
            GetChildAt(0).Measure(msw, msh);
            GetChildAt(0).Layout(0, 0, r - l, b - t);
        }

        private void OnNewspaperCategoriesChanged()
        {
            
        }

        private void OnCurrentNewspaperCategoryChanged()
        {
            
        }

        private void OnRefreshingChanged()
        {
            // Mirrors the view model's flag onto the pull-to-refresh indicator.
            listContainer.Refreshing = Refreshing;
        }

        /// <summary>
        /// Scrolls the article list back to position 0 in two stages: a smooth scroll posted to the
        /// UI thread's queue, and a ListOnScrollListener that jumps straight to that row once
        /// scrolling goes idle. Child 0 is the first row on screen, not necessarily item 0, which
        /// is why FirstVisiblePosition is checked as well.
        /// </summary>
        private void ResetList()
        {
            // Returns null when the list has no rows on screen, for example right after its
            // adapter was emptied.
            var view = GetChildAtPosition(0);

            if (view == null)
            {
                return;
            }

            // Nothing to do when the first visible row is the first article flush with the top,
            // or sits below the top and the list cannot scroll further down.
            if ((view.Top == 0 && list.FirstVisiblePosition == 0) || (view.Top > 0 && !list.CanScrollVertically(1)))
            {
                return;
            }

            // Installed before the scroll starts, so the idle state that ends the scroll is
            // caught.
            list.SetOnScrollListener(new ListOnScrollListener(0));
            // Posting to a new Handler on this thread defers the scroll to a later turn of its
            // message loop, after current work such as a data-set change.
            new Handler().Post(new ListSmoothScrollTask(list, 0));
        }

        /// <summary>
        /// The index refers to the rows currently on screen; an out-of-range index gives null
        /// instead of an exception.
        /// </summary>
        private View GetChildAtPosition(int position)
        {
            if (position < 0 || position >= list.ChildCount)
            {
                return null;
            }
            else
            {
                return list.GetChildAt(position);
            }
        }

        /// <summary>
        /// A non-null, non-empty list rebinds the adapter, scrolls to the top and shows the list; a
        /// null or empty list clears the adapter and shows the no-internet panel instead. In both
        /// cases the refresh indicator stops, which ends a refresh begun in Refresh.
        /// </summary>
        private void OnNewspaperArticlesChanged()
        {
            if (NewspaperArticles != null && NewspaperArticles.Count > 0)
            {
                listAdapter.SetItems(NewspaperArticles);
                ResetList();
                listContainer.Visibility = ViewStates.Visible;
                // Invisible keeps the hidden panel's layout space, unlike Gone.
                noInternetContainer.Visibility = ViewStates.Invisible;
            }
            else
            {
                listAdapter.SetItems(null);
                listContainer.Visibility = ViewStates.Invisible;
                noInternetContainer.Visibility = ViewStates.Visible;
            }

            listContainer.Refreshing = false;
        }

        private void OnArticlesClicked(object sender, ArticleClickedEventArgs eventArgs)
        {
            FormsPage.OnNewspaperArticleClick(eventArgs.Article);
        }

        /// <summary>
        /// Maps the selected row back to its category through the wrapper that the spinner adapter
        /// stores, and passes that category to the Forms page.
        /// </summary>
        private void OnSpinnerItemClicked(object sender, AdapterView.ItemSelectedEventArgs eventArgs)
        {
            int position = eventArgs.Position;
            var wrapper = spinnerAdapter.GetItem(position) as NewspaperCategoryWrapper;
            FormsPage.OnNewspapersCategoryChanged(wrapper.Item);
        }

        /// <summary>
        /// Turns the indicator on at once; it is turned off when the page next reports that
        /// NewspaperArticles changed.
        /// </summary>
        private void Refresh()
        {
            listContainer.Refreshing = true;
            FormsPage.OnRefreshNewspaperArticles();
        }

        /// <summary>
        /// Loads the font from the app's assets on every call.
        /// </summary>
        private void ApplyFont(TextView label, string fontPath)
        {
            Typeface typeface = Typeface.CreateFromAsset(Context.Assets, fontPath);
            label.SetTypeface(typeface, TypefaceStyle.Normal);
        }

        private void ApplyFont(Button button, string fontPath)
        {
            Typeface typeface = Typeface.CreateFromAsset(Context.Assets, fontPath);
            button.SetTypeface(typeface, TypefaceStyle.Normal);
        }

        /// <summary>
        /// Backs the article list. Each source item is held in a BaseListItemWrapper because
        /// GetItem must return a Java object; items that are AdListItem become banner rows, and
        /// everything else becomes an article row.
        /// </summary>
        public class ListAdapter : BaseAdapter
        {
            private const int TypeArticle = 0;
            private const int TypeAd = 1;

            public event ArticleClickedEventHandler ArticleClicked;

            /// <summary>
            /// There are two row layouts, so the ListView recycles article rows and ad rows
            /// separately, and a convertView always carries the holder of its own type.
            /// </summary>
            public override int ViewTypeCount => 2;

            public override int Count => items.Count;

            private Context context;
            private List<BaseListItemWrapper> items;

            /// <summary>
            /// Starts with an empty list, so Count is 0 before the first SetItems.
            /// </summary>
            public ListAdapter(Context context)
            {
                this.context = context;
                SetItems(null);
            }

            public override int GetItemViewType(int position)
            {
                if (GetItemInternal(position).Item is AdListItem)
                {
                    return TypeAd;
                }
                
                return TypeArticle;
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return GetItemInternal(position);
            }

            private BaseListItemWrapper GetItemInternal(int position)
            {
                return items[position];
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            /// <summary>
            /// A new row inflates the layout for its type and stores a holder in Tag, while a
            /// recycled row takes its holder back from Tag. Data is bound on every call, since a
            /// recycled row still shows the item it held before.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                Java.Lang.Object viewHolder = null;
                int type = GetItemViewType(position);

                if (convertView == null)
                {
                    switch (type)
                    {
                        case (TypeArticle):
                            convertView = LayoutInflater.From(context).Inflate(Resource.Layout.NewspaperArticleItem, parent, false);
                            viewHolder = new ArticleViewHolder(context, convertView);
                            break;
                        case (TypeAd):
                            convertView = LayoutInflater.From(context).Inflate(Resource.Layout.NewspaperAdItem, parent, false);
                            viewHolder = new AdViewHolder(convertView);
                            break;
                    }

                    convertView.Tag = viewHolder;
                }
                else
                {
                    viewHolder = convertView.Tag;
                }

                var wrapper = GetItemInternal(position);

                switch (type)
                {
                    case (TypeArticle):
                        BindArticleView(position, wrapper.Item as ArticleListItem, viewHolder as ArticleViewHolder);
                        break;
                    case (TypeAd):
                        BindAdView(position, wrapper.Item as AdListItem, viewHolder as AdViewHolder);
                        break;
                }
                
                return convertView;
            }

            private void BindArticleView(int position, ArticleListItem item, ArticleViewHolder viewHolder)
            {
                // A fresh listener is set on each bind, so a recycled row reports its current
                // position rather than the one it was created for.
                viewHolder.Container.SetOnClickListener(new InternalOnClickListener(this, position));
                viewHolder.TitleLabel.SetText(item.Entry.Title.ToCharArray(), 0, item.Entry.Title.Length);

                // A front page without a picture gets the placeholder, and any load still running
                // for the recycled image view is cancelled, so it never shows another's picture.
                if (!string.IsNullOrEmpty(item.Entry.NewspaperUrlSD))
                {
                    Picasso.With(context).Load(item.Entry.NewspaperUrlSD)
                        .Placeholder(Resource.Drawable.PlaceholderMediumRectangle)
                        .Error(Resource.Drawable.PlaceholderMediumRectangle)
                        .Into(viewHolder.Image);
                }
                else
                {
                    Picasso.With(context).CancelRequest(viewHolder.Image);
                    viewHolder.Image.SetImageResource(Resource.Drawable.PlaceholderMediumRectangle);
                }
            }

            /// <summary>
            /// Reuses a recycled row's banner when it already serves the same ad unit, so scrolling
            /// does not reload it. Otherwise the container is collapsed to height 0, and a banner
            /// for this unit is created or swapped in and then loaded; CustomAdListener restores
            /// the height once the ad arrives. Example: a row built for unit A and recycled for
            /// unit B destroys A's banner and loads one for B.
            /// </summary>
            private void BindAdView(int position, AdListItem item, AdViewHolder viewHolder)
            {
                var adUnitId = item.Id;

                if (viewHolder.BannerView != null)
                {
                    // The match is ordinal, so units that differ only in case count as different.
                    if (!viewHolder.BannerView.AdUnitId.Equals(adUnitId, StringComparison.Ordinal))
                    {
                        viewHolder.BannerContainer.LayoutParameters.Height = 0;
                        viewHolder.BannerContainer.RequestLayout();

                        viewHolder.BannerView = ReplaceBanner(viewHolder.BannerView, AdSize.MediumRectangle, adUnitId);
                        LoadBanner(viewHolder.BannerView);
                    }
                }
                else
                {
                    viewHolder.BannerContainer.LayoutParameters.Height = 0;
                    viewHolder.BannerContainer.RequestLayout();

                    viewHolder.BannerView = CreateBanner(viewHolder.BannerContainer, AdSize.MediumRectangle, adUnitId);
                    LoadBanner(viewHolder.BannerView);
                }
            }

            /// <summary>
            /// Adds the new banner to the container at once; it shows nothing until LoadBanner
            /// requests an ad.
            /// </summary>
            private PublisherAdView CreateBanner(ViewGroup container, AdSize adSize, string adUnitId)
            {
                PublisherAdView bannerView = new Android.Gms.Ads.DoubleClick.PublisherAdView(context);
                bannerView.AdUnitId = adUnitId;
                bannerView.SetAdSizes(adSize);

                container.AddView(bannerView);

                return bannerView;
            }

            /// <summary>
            /// Takes the old banner out of its parent, destroys it and builds a new one in the same
            /// parent. A banner with no ViewGroup parent is returned unchanged and keeps its old ad
            /// unit.
            /// </summary>
            private PublisherAdView ReplaceBanner(PublisherAdView banner, AdSize adSize, string adUnitId)
            {
                if (!(banner.Parent is ViewGroup))
                {
                    return banner;
                }

                ViewGroup parent = (ViewGroup)banner.Parent;
                parent.RemoveView(banner);
                banner.Destroy();

                return CreateBanner(parent, adSize, adUnitId);
            }

            /// <summary>
            /// The listener reads the banner's parent when it is constructed, so this call must
            /// follow CreateBanner adding the banner to its container.
            /// </summary>
            private void LoadBanner(PublisherAdView publisherAdView)
            {
                publisherAdView.AdListener = new CustomAdListener(publisherAdView);
                publisherAdView.LoadAd(GetPublisherAdRequest());
            }

            /// <summary>
            /// In test mode the configured test devices are added to the request; otherwise a plain
            /// request is built.
            /// </summary>
            private PublisherAdRequest GetPublisherAdRequest()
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
            /// Replaces the whole list rather than merging, and null yields an empty list.
            /// NotifyDataSetChanged then makes the ListView rebind its rows.
            /// </summary>
            public void SetItems(List<BaseListItem> items)
            {
                this.items = new List<BaseListItemWrapper>();

                if (items != null)
                {
                    foreach (var item in items)
                    {
                        this.items.Add(new BaseListItemWrapper(item));
                    }
                }

                NotifyDataSetChanged();
            }

            /// <summary>
            /// Raises ArticleClicked; nothing happens when no handler is attached.
            /// </summary>
            public void OnArticleClick(ArticleListItem item)
            {
                ArticleClicked?.Invoke(this, new ArticleClickedEventArgs(item));
            }
        }

        private class BaseListItemWrapper : Java.Lang.Object
        {
            public BaseListItem Item { get; private set; }

            public BaseListItemWrapper(BaseListItem item)
            {
                Item = item;
            }
        }

        private class ArticleViewHolder : Java.Lang.Object
        {
            /// <summary>
            /// Looks up the row's views once and sets the title font, so recycled rows skip both
            /// steps.
            /// </summary>
            public View Container { get; private set; }

            public TextView TitleLabel { get; private set; }

            public ImageView Image { get; private set; }

            public ArticleViewHolder(Context context, View layout)
            {
                Container = layout;
                TitleLabel = layout.FindViewById<TextView>(Resource.Id.titleLabel);

                Typeface typefaceTitleLabel = Typeface.CreateFromAsset(context.Assets, "fonts/RobotoSlab-Regular.ttf");
                TitleLabel.SetTypeface(typefaceTitleLabel, TypefaceStyle.Normal);

                Image = layout.FindViewById<ImageView>(Resource.Id.image);
            }
        }

        /// <summary>
        /// BannerView starts null and is set by BindAdView on the first bind; later binds reuse or
        /// replace it.
        /// </summary>
        private class AdViewHolder : Java.Lang.Object
        {
            public ViewGroup BannerContainer { get; private set; }

            public PublisherAdView BannerView { get; set; }

            public AdViewHolder(View layout)
            {
                BannerContainer = layout.FindViewById<ViewGroup>(Resource.Id.bannerContainer);
            }
        }

        /// <summary>
        /// Sizes the banner container to fit the ad. The container stays collapsed until an ad
        /// loads, then takes its natural height, and collapses and hides again if loading fails.
        /// </summary>
        private class CustomAdListener : AdListener
        {
            private ViewGroup bannerContainer;

            public CustomAdListener(PublisherAdView bannerView)
            {
                // Captured at construction, so this is null if the banner has no ViewGroup parent
                // yet.
                bannerContainer = bannerView.Parent as ViewGroup;
            }

            public override void OnAdLoaded()
            {
                // Unspecified specs let the container report the full height its loaded banner
                // wants, and that height becomes its fixed layout height.
                int widthSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                int heightSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

                bannerContainer.Measure(widthSpec, heightSpec);

                var lp = bannerContainer.LayoutParameters;
                lp.Height = bannerContainer.MeasuredHeight;
                bannerContainer.LayoutParameters = lp;
                bannerContainer.Visibility = ViewStates.Visible;
            }

            public override void OnAdFailedToLoad(int errorCode)
            {
                var lp = bannerContainer.LayoutParameters;
                lp.Height = 0;
                bannerContainer.LayoutParameters = lp;
                // Gone drops the row's space entirely, so a failed ad leaves no gap.
                bannerContainer.Visibility = ViewStates.Gone;
            }
        }

        public class ArticleClickedEventArgs : EventArgs
        {
            public ArticleListItem Article { get; private set; }

            public ArticleClickedEventArgs(ArticleListItem item)
            {
                Article = item;
            }
        }
        
        /// <summary>
        /// Holds only the adapter and a position, and the item is looked up when the click happens.
        /// A non-article item is passed on as null.
        /// </summary>
        private class InternalOnClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private ListAdapter parent;
            private int position;

            public InternalOnClickListener(ListAdapter parent, int position)
            {
                this.parent = parent;
                this.position = position;
            }

            public void OnClick(View v)
            {
                var wrapper = parent.GetItem(position) as BaseListItemWrapper;
                parent.OnArticleClick(wrapper?.Item as ArticleListItem);
            }
        }

        /// <summary>
        /// Fires once: when scrolling goes idle, it removes itself and posts SetSelection to put
        /// the list exactly at the stored position.
        /// </summary>
        private class ListOnScrollListener : Java.Lang.Object, AbsListView.IOnScrollListener
        {
            private int position;

            public ListOnScrollListener(int position)
            {
                this.position = position;
            }

            public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] Android.Widget.ScrollState scrollState)
            {
                if(scrollState == Android.Widget.ScrollState.Idle)
                {
                    view.SetOnScrollListener(null);
                    new Handler().Post(new ListSetPositionTask(view as ListView, position));
                }
            }

            public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                
            }
        }

        /// <summary>
        /// A posted task that smooth-scrolls so the row ends flush with the list's top (offset 0).
        /// </summary>
        private class ListSmoothScrollTask : Java.Lang.Object, IRunnable
        {
            private ListView listView;
            private int position;

            public ListSmoothScrollTask(ListView listView, int position)
            {
                this.listView = listView;
                this.position = position;
            }

            public void Run()
            {
                listView.SmoothScrollToPositionFromTop(position, 0);
            }
        }

        /// <summary>
        /// A posted task that jumps to the row without animation.
        /// </summary>
        private class ListSetPositionTask : Java.Lang.Object, IRunnable
        {
            private ListView listView;
            private int position;

            public ListSetPositionTask(ListView listView, int position)
            {
                this.listView = listView;
                this.position = position;
            }

            public void Run()
            {
                listView.SetSelection(position);
            }
        }

        /// <summary>
        /// Backs the category spinner. Categories are wrapped as Java objects for GetItem, and each
        /// title is shown after passing through CapitalizeStringConverter.
        /// </summary>
        public class SpinnerAdapter : BaseAdapter
        {
            public override int Count => items.Count;

            private Context context;
            private List<NewspaperCategoryWrapper> items;
            private Utility.CapitalizeStringConverter capitalizeStringConverter;

            public SpinnerAdapter(Context context)
            {
                this.context = context;
                capitalizeStringConverter = new Utility.CapitalizeStringConverter();
                SetItems(null);
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return GetItemInternal(position);
            }

            private NewspaperCategoryWrapper GetItemInternal(int position)
            {
                return items[position];
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                SpinnerItemViewHolder viewHolder = null;

                if (convertView == null)
                {
                    convertView = LayoutInflater.From(context).Inflate(Resource.Layout.NewspaperSpinnerItem, parent, false);
                    viewHolder = new SpinnerItemViewHolder(context, convertView);
                    convertView.Tag = viewHolder;
                }
                else
                {
                    viewHolder = convertView.Tag as SpinnerItemViewHolder;
                }

                var wrapper = GetItemInternal(position);
                var title = wrapper.Item.Title;

                // The converter is called with only the value; the target type, parameter and
                // culture are all null.
                title = capitalizeStringConverter.Convert(title, null, null, null) as string;

                viewHolder.TitleLabel.SetText(title.ToCharArray(), 0, title.Length);

                return convertView;
            }

            /// <summary>
            /// Replaces all entries; null leaves the spinner empty.
            /// </summary>
            public void SetItems(NewspaperCategory[] items)
            {
                this.items = new List<NewspaperCategoryWrapper>();

                if (items != null)
                {
                    foreach (var item in items)
                    {
                        this.items.Add(new NewspaperCategoryWrapper(item));
                    }
                }

                NotifyDataSetChanged();
            }
        }

        private class NewspaperCategoryWrapper : Java.Lang.Object
        {
            public NewspaperCategory Item { get; private set; }

            public NewspaperCategoryWrapper(NewspaperCategory item)
            {
                Item = item;
            }
        }

        private class SpinnerItemViewHolder : Java.Lang.Object
        {
            public TextView TitleLabel { get; private set; }

            public SpinnerItemViewHolder(Context context, View layout)
            {
                TitleLabel = layout.FindViewById<TextView>(Resource.Id.titleLabel);

                Typeface typefaceTitleLabel = Typeface.CreateFromAsset(context.Assets, "fonts/OpenSans-Regular.ttf");
                TitleLabel.SetTypeface(typefaceTitleLabel, TypefaceStyle.Normal);
            }
        }

        public delegate void ArticleClickedEventHandler(object sender, ArticleClickedEventArgs e);
    }

	/// <summary>
	/// Performs the same pager swap as the CustomCarouselPage renderer, for the Forms page type of
	/// the same name. The base pager, found through the private _viewPager field, is replaced by a
	/// CustomViewPager whose touch handling can be turned off by commands set on the page.
	/// </summary>
	public class NewspaperArticlePageRenderer : CarouselPageRenderer
	{
        private CustomViewPager viewPager;

		public NewspaperArticlePageRenderer (Context context) : base (context)
		{
		}

        protected override void OnElementChanged(ElementChangedEventArgs<CarouselPage> e)
        {
            base.OnElementChanged(e);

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
            // Keeps up to 10 pages on each side of the current one alive, rather than all pages.
            viewPager.OffscreenPageLimit = 10;

            var formsPage = Element as Lorrotra.NewspaperArticlePageRenderer;
            formsPage.DisableGestureRecognizersCommand = new Command(DisableGestureRecognizers);
            formsPage.EnableGestureRecognizersCommand = new Command(EnableGestureRecognizers);

            // Called after both commands are assigned, so anything it triggers through them acts
            // on the new pager.
            formsPage.RefreshGestureToggle();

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

            /// <summary>
            /// While paging is off, both handlers return false, so swipes do not change pages and
            /// touches go to the page content.
            /// </summary>
            public override bool OnTouchEvent(MotionEvent ev)
            {     
                return IsPagingEnabled ? base.OnTouchEvent(ev) : false;
            }

            public override bool OnInterceptTouchEvent(MotionEvent ev)
            {
                return IsPagingEnabled ? base.OnInterceptTouchEvent(ev) : false;
            }
        }
    }
}
