/*
 * Replaces the Forms list view's native adapter with a wrapper that passes every adapter call to
 * the original CellAdapter. For rows whose item is an AdListItem, the wrapper shows or collapses
 * the row according to the ad's entry in the AdEnabledListView's LoadStateForAds. When ItemsSource
 * changes and the list sits two parents below a SectionContentPage, every ad item is handed to
 * AdViewRenderer.Preload so its ad can start loading before the row is drawn. This covers ad items
 * at the top level and inside string-keyed groups. Row visibility is decided each time GetView
 * runs, from the load state at that moment.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

using Android.Content;
using Android.Views;
using Android.Widget;

using Xamarin.Forms.Platform.Android;

using Lorrotra.Utility;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Lorrotra.AdEnabledListView), typeof(Lorrotra.Droid.AdEnabledListViewRenderer))]

namespace Lorrotra.Droid
{
    /// <summary>
    /// Forms renderer for AdEnabledListView that keeps the stock list behaviour and inserts the
    /// ad-aware adapter once the native ListView exists.
    /// </summary>
    public class AdEnabledListViewRenderer : ListViewRenderer
    {
        public AdEnabledListViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// The base call runs first because it creates Control and its CellAdapter; the adapter is
        /// only rewrapped when both exist.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ListView> eventArgs)
        {
            base.OnElementChanged(eventArgs);

            // Replace current adapter with custom adapter.
            if (Control != null && Control.Adapter != null)
            {
                // Checking for the wrapper stops a second OnElementChanged from wrapping the
                // wrapper and nesting the delegation.
                if (!(Control.Adapter is CustomListAdapter))
                {
                    // Extract original adapter.
                    if (Control.Adapter is HeaderViewListAdapter)
                    {
                        // Android wraps the adapter in a HeaderViewListAdapter when the list has
                        // headers or footers; the inner CellAdapter is taken out, wrapped, and put
                        // back inside a new HeaderViewListAdapter with no header or footer views.
                        HeaderViewListAdapter listViewAdapter = Control.Adapter as HeaderViewListAdapter;
                        HeaderViewListAdapter newAdapter = new HeaderViewListAdapter(null, null,
                            new CustomListAdapter(Context, listViewAdapter.WrappedAdapter as Xamarin.Forms.Platform.Android.CellAdapter, Element as AdEnabledListView));
                        Control.Adapter = newAdapter;
                    }
                    // Case where the ListView holds the CellAdapter directly, with no header
                    // wrapper around it.
                    if (Control.Adapter is CellAdapter)
                    {
                        CellAdapter originalListViewAdapter = Control.Adapter as CellAdapter;

                        // Replace current adapter with custom adapter.
                        Control.Adapter = new CustomListAdapter(Context, originalListViewAdapter, Element as AdEnabledListView);
                    }
                }
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            base.OnElementPropertyChanged(sender, eventArgs);

            // Only a new ItemsSource starts ad preloading; every other property change is left to
            // the base renderer.
            if (eventArgs.PropertyName == "ItemsSource")
            {
                // The list must be a grandchild of a SectionContentPage, for example a page whose
                // content layout holds the list; under any other parent chain, preloading is
                // skipped.
                SectionContentPage sectionContentPage = Element?.Parent?.Parent as SectionContentPage;
                if (sectionContentPage != null)
                {
                    PreloadSectionListAds(sectionContentPage);
                }
            }
        }

        private void PreloadSectionListAds(SectionContentPage section)
        {
            AdEnabledListView adEnabledListView = Element as AdEnabledListView;

            // Start loading all list ads.
            IEnumerable itemsSource = adEnabledListView.ItemsSource;
            // A list with no items has no ads to load.
            if (itemsSource == null)
                return;
            // Ads are found by type alone, so their order in the source does not matter and each
            // AdListItem id is passed to Preload once per occurrence.
            foreach (object item in itemsSource)
            {
                if (item is AdListItem)
                {
                    AdViewRenderer.Preload(base.Context, adEnabledListView, (item as AdListItem).Id);
                }
                // Groups are searched one level deep; only ListViewGrouping<string, BaseListItem>
                // is recognised as a group.
                if (item is ListViewGrouping<string, BaseListItem>)
                {
                    foreach (BaseListItem groupItem in (item as Lorrotra.Utility.ListViewGrouping<string, BaseListItem>))
                    {
                        if (groupItem is AdListItem)
                        {
                            AdViewRenderer.Preload(base.Context, adEnabledListView, (groupItem as AdListItem).Id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adapter that forwards all data, identity and view-type queries to the original
        /// CellAdapter. Positions and view types therefore match the original exactly, and GetView
        /// only changes the layout of rows that hold ads.
        /// </summary>
        private class CustomListAdapter : CellAdapter
        {
            private CellAdapter originalAdapter;
            private AdEnabledListView listView;
            private ViewGroup.LayoutParams initialAdLayout;

            public CustomListAdapter(Context context, CellAdapter originalAdapter, AdEnabledListView listView) : base(context)
            {
                this.originalAdapter = originalAdapter;
                this.listView = listView;
            }

            /// <summary>
            /// Count, ids, stable-id flag and view types come from the original adapter so the
            /// ListView recycles cells exactly as it would without the wrapper.
            /// </summary>
            public override int Count
            {
                get
                {
                    return originalAdapter.Count;
                }
            }

            public override bool HasStableIds
            {
                get
                {
                    return originalAdapter.HasStableIds;
                }
            }

            public override object this[int position]
            {
                get
                {
                    return originalAdapter[position];
                }
            }

            public override bool IsEmpty
            {
                get
                {
                    return originalAdapter.IsEmpty;
                }
            }
            public override int ViewTypeCount
            {
                get
                {
                    return originalAdapter.ViewTypeCount;
                }
            }

            public override bool AreAllItemsEnabled()
            {
                return originalAdapter.AreAllItemsEnabled();
            }

            public override long GetItemId(int position)
            {
                return originalAdapter.GetItemId(position);
            }

            public override int GetItemViewType(int position)
            {
                return originalAdapter.GetItemViewType(position);
            }

            /// <summary>
            /// The original adapter builds or recycles the cell first, then ad rows get one of
            /// three layouts. With no LoadStateForAds entry for the id, or with a state other than
            /// Ready, the row gets height 1 and Gone. A Ready ad gets wrap-content height and
            /// Visible.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View nativeCell = originalAdapter.GetView(position, convertView, parent);

                var currentCell = this[position];
                if (currentCell is AdListItem)
                {
                    System.Console.WriteLine("[Google Ads] Found Ad cell.");

                    // The native view of an ad cell is used as the LinearLayout whose size and
                    // visibility are switched.
                    LinearLayout containerView = nativeCell as LinearLayout;
                    
                    AdListItem adCell = currentCell as AdListItem;

                    if (!listView.LoadStateForAds.ContainsKey(adCell.Id))
                    {
                        System.Console.WriteLine("[Google Ads] List Ad [" + adCell.Id + "] not found, hiding ad cell.");
                        // Height 1 with Gone collapses the row in the list. Each branch sets both
                        // layout and visibility because convertView may be a recycled ad row that
                        // was last shown or hidden.
                        AbsListView.LayoutParams initialAdLayout = new Android.Widget.AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, 1);
                        containerView.LayoutParameters = initialAdLayout;
                        containerView.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else if (!(listView.LoadStateForAds[adCell.Id] == AdLoadState.Ready))
                    {
                        System.Console.WriteLine("[Google Ads] List Ad [" + adCell.Id + "] not available, hiding ad cell.");
                        AbsListView.LayoutParams initialAdLayout = new Android.Widget.AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, 1);
                        containerView.LayoutParameters = initialAdLayout;
                        containerView.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else
                    {
                        System.Console.WriteLine("[Google Ads] List Ad [" + adCell.Id + "] revealed.");
                        // MatchParent width with WrapContent height lets the revealed row take the
                        // height of the ad content inside it.
                        AbsListView.LayoutParams revealAdLayout = new Android.Widget.AbsListView.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                        containerView.LayoutParameters = revealAdLayout;
                        containerView.Visibility = Android.Views.ViewStates.Visible;
                    }
                }

                return nativeCell;
            }

            public override bool IsEnabled(int position)
            {
                return originalAdapter.IsEnabled(position);
            }

            /// <summary>
            /// GetCellForPosition is non-public on the original adapter, so it is looked up by name
            /// through reflection as a non-public instance method and invoked on the original, not
            /// on this wrapper.
            /// </summary>
            protected override Xamarin.Forms.Cell GetCellForPosition(int position)
            {
                Type type = this.originalAdapter.GetType();
                MethodInfo method = type.GetMethod("GetCellForPosition",
                    BindingFlags.NonPublic | BindingFlags.Instance);

                return (Xamarin.Forms.Cell)method.Invoke(this.originalAdapter, new object[] { position });
            }

            /// <summary>
            /// These action-mode and click handlers are public methods, not overrides; each passes
            /// straight to the original adapter's handler of the same name.
            /// </summary>
            public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
            {
                return this.originalAdapter.OnActionItemClicked(mode, item);
            }

            public bool OnCreateActionMode(ActionMode mode, IMenu menu)
            {
                return this.originalAdapter.OnCreateActionMode(mode, menu);
            }

            public void OnDestroyActionMode(ActionMode mode)
            {
                this.originalAdapter.OnDestroyActionMode(mode);
            }

            public void OnItemClick(AdapterView parent, View view, int position, long id)
            {
                this.originalAdapter.OnItemClick(parent, view, position, id);
            }

            public bool OnItemLongClick(AdapterView parent, View view, int position, long id)
            {
                return this.originalAdapter.OnItemLongClick(parent, view, position, id);
            }

            public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
            {
                return this.originalAdapter.OnPrepareActionMode(mode, menu);
            }

            public override Java.Lang.Object GetItem(int position)
            {
                return this.originalAdapter.GetItem(position);
            }

            public override View GetDropDownView(int position, View convertView, ViewGroup parent)
            {
                return this.originalAdapter.GetDropDownView(position, convertView, parent);
            }

            /// <summary>
            /// Notifications go to the original adapter. Observers are also registered on the
            /// original, so a data change raised there reaches the ListView's observer.
            /// </summary>
            public override void NotifyDataSetChanged()
            {
                this.originalAdapter.NotifyDataSetChanged();
            }

            public override void NotifyDataSetInvalidated()
            {
                this.originalAdapter.NotifyDataSetInvalidated();
            }

            public override void RegisterDataSetObserver(Android.Database.DataSetObserver observer)
            {
                // Registering on the original rather than on the wrapper keeps a single observer
                // list, the one the original adapter notifies when its Forms items change.
                this.originalAdapter.RegisterDataSetObserver(observer);
            }

            public override void UnregisterDataSetObserver(Android.Database.DataSetObserver observer)
            {
                this.originalAdapter.UnregisterDataSetObserver(observer);
            }
        }
    }
}
