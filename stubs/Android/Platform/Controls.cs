// Stand-in for Xamarin.Forms.Platform.Android's renderers of the Forms controls the app's own
// renderers derive from: Label (its text view in the private field _view), Button, Entry, WebView
// (loads the element's source, raises Navigating/Navigated, goes back and forward, hands the
// element's scripts to its native view as a javascript: URL), ListView (a
// cell adapter whose non-public GetCellForPosition gives the Forms cell of a row, groups with
// their header rows; a row's cell view gets its renderers), CarouselPage (its pager in the private
// field _viewPager, given the pages' renderers when the carousel is attached; the page it shows
// appears) and the AppCompat
// NavigationPage (the toolbar inflated from FormsAppCompatActivity.ToolbarResource, the current
// page's renderer under it). Each keeps its native views in step with the element's properties;
// nothing draws. Laid out, a list's row is as high as its cell's view, laid out in it; the toolbar
// is as high as the theme's action bar, the page below it in the room that is left.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AButton = Android.Widget.Button;
using AListView = Android.Widget.ListView;
using AView = Android.Views.View;
using AWebView = Android.Webkit.WebView;
using Toolbar = Android.Support.V7.Widget.Toolbar;

[assembly: ExportRenderer(typeof(Label), typeof(LabelRenderer))]
[assembly: ExportRenderer(typeof(Xamarin.Forms.Button), typeof(ButtonRenderer))]
[assembly: ExportRenderer(typeof(Entry), typeof(EntryRenderer))]
[assembly: ExportRenderer(typeof(Xamarin.Forms.WebView), typeof(WebViewRenderer))]
[assembly: ExportRenderer(typeof(Xamarin.Forms.ListView), typeof(ListViewRenderer))]
[assembly: ExportRenderer(typeof(CarouselPage), typeof(CarouselPageRenderer))]
[assembly: ExportRenderer(typeof(NavigationPage), typeof(Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer))]

namespace Xamarin.Forms.Platform.Android
{
	public class LabelRenderer : ViewRenderer<Label, TextView>
	{
		TextView _view;

		public LabelRenderer(Context context) : base(context) { AutoPackage = false; }

		protected override TextView CreateNativeControl() => new TextView(Context);

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			if (_view == null) {
				_view = CreateNativeControl();
				SetNativeControl(_view);
			}
			if (e.NewElement != null)
				UpdateText();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			UpdateText();
		}

		void UpdateText()
		{
			var font = Font.OfSize(Element.FontFamily, Element.FontSize).WithAttributes(Element.FontAttributes);
			if (Element.FormattedText != null)
				_view.TextFormatted = Element.FormattedText.ToAttributed(font, Element.TextColor, _view);
			else
				_view.Text = Element.Text;
			if (Element.TextColor != Color.Default)
				_view.SetTextColor(Element.TextColor.ToAndroid());
			_view.Typeface = font.ToTypeface();
			_view.SetTextSize(global::Android.Util.ComplexUnitType.Sp, font.ToScaledPixel());
			_view.SetMaxLines(Element.MaxLines > 0 ? Element.MaxLines : int.MaxValue);
		}
	}

	/// <summary>A button: text, enabled state, its image as a compound drawable on the side the content layout names; a tap clicks the element.</summary>
	public class ButtonRenderer : ViewRenderer<Xamarin.Forms.Button, AButton>
	{
		public ButtonRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
		{
			base.OnElementChanged(e);
			if (Control == null) {
				SetNativeControl(new AButton(Context));
				Control.Click += (s, a) => ((IButtonController)Element)?.SendClicked();
			}
			if (e.NewElement != null)
				Update();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			Update();
		}

		void Update()
		{
			Control.Text = Element.Text;
			var image = Element.ImageSource is FileImageSource file && !string.IsNullOrEmpty(file.File) ? Resources.GetDrawable(file.File) : null;
			var side = new global::Android.Graphics.Drawables.Drawable[4];
			side[(int)Element.ContentLayout.Position] = image;
			Control.SetCompoundDrawables(side[0], side[1], side[2], side[3]);
		}
	}

	public class EntryRenderer : ViewRenderer<Entry, EditText>
	{
		public EntryRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
				SetNativeControl(new EditText(Context));
			if (e.NewElement != null)
				Update();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			Update();
		}

		void Update()
		{
			Control.Text = Element.Text;
			Control.Hint = Element.Placeholder;
		}
	}

	/// <summary>A web view: loads the element's source and tells the element where it navigates and whether it can go back or forward.</summary>
	public class WebViewRenderer : ViewRenderer<Xamarin.Forms.WebView, AWebView>, IWebViewDelegate
	{
		public WebViewRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
		{
			base.OnElementChanged(e);
			if (Control == null) {
				SetNativeControl(new AWebView(Context));
				Control.SetWebViewClient(new FormsWebViewClient(this));
			}
			if (e.OldElement is IWebViewController old) {
				old.GoBackRequested -= OnGoBack;
				old.GoForwardRequested -= OnGoForward;
				e.OldElement.EvalRequested -= OnEvalRequested;
			}
			if (e.NewElement is IWebViewController controller) {
				controller.GoBackRequested += OnGoBack;
				controller.GoForwardRequested += OnGoForward;
				e.NewElement.EvalRequested += OnEvalRequested;
				Load();
			}
		}

		void OnEvalRequested(object sender, Xamarin.Forms.Internals.EvalRequested e) => Control.LoadUrl("javascript:" + e.Script);

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == Xamarin.Forms.WebView.SourceProperty.PropertyName)
				Load();
		}

		void Load()
		{
			Element.Source?.Load(this);
			UpdateCanGoBackForward();
		}

		void OnGoBack(object sender, EventArgs e)
		{
			Control.GoBack();
			UpdateCanGoBackForward();
		}

		void OnGoForward(object sender, EventArgs e)
		{
			Control.GoForward();
			UpdateCanGoBackForward();
		}

		void UpdateCanGoBackForward()
		{
			((IWebViewController)Element).CanGoBack = Control.CanGoBack();
			((IWebViewController)Element).CanGoForward = Control.CanGoForward();
		}

		public void LoadHtml(string html, string baseUrl) => Control.LoadDataWithBaseURL(baseUrl, html, "text/html", "UTF-8", null);

		public void LoadUrl(string url) => Control.LoadUrl(url);

		/// <summary>Raises the element's Navigating (which may cancel the load) and Navigated, and keeps its back/forward state.</summary>
		class FormsWebViewClient : global::Android.Webkit.WebViewClient
		{
			readonly WebViewRenderer renderer;

			public FormsWebViewClient(WebViewRenderer renderer) { this.renderer = renderer; }

			public override bool ShouldOverrideUrlLoading(AWebView view, string url)
			{
				var args = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
				renderer.Element?.SendNavigating(args);
				return args.Cancel;
			}

			public override void OnPageFinished(AWebView view, string url)
			{
				if (!(renderer.Element is IWebViewController controller))
					return;
				controller.CanGoBack = view.CanGoBack();
				controller.CanGoForward = view.CanGoForward();
				controller.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, WebNavigationResult.Success));
			}
		}
	}

	public class ListViewRenderer : ViewRenderer<Xamarin.Forms.ListView, AListView>
	{
		public ListViewRenderer(Context context) : base(context) { AutoPackage = false; }

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.ListView> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement == null)
				return;
			if (Control == null)
				SetNativeControl(new AListView(Context));
			Control.Adapter = new ListViewAdapter(Context, e.NewElement);
			((IListViewController)e.NewElement).ScrollToRequested += OnScrollToRequested;
		}

		/// <summary>The list scrolls to the row of the item asked for.</summary>
		void OnScrollToRequested(object sender, ScrollToRequestedEventArgs e)
		{
			int position = ((ITemplatedItemsView<Cell>)Element).TemplatedItems.GetGlobalIndexOfItem(((ITemplatedItemsListScrollToRequestedEventArgs)e).Item);
			if (sender == Element && position >= 0)
				Control.SmoothScrollToPositionFromTop(position, 0);
		}
	}

	/// <summary>A list adapter over Forms cells: each row is the native view of the cell at its position.</summary>
	public abstract class CellAdapter : BaseAdapter<object>
	{
		protected CellAdapter(Context context) { }

		protected abstract Cell GetCellForPosition(int position);

		public void OnItemClick(AdapterView parent, AView view, int position, long id) => HandleItemClick(parent, view, position, id);

		protected virtual void HandleItemClick(AdapterView parent, AView view, int position, long id) { }

		/// <summary>Cells have no context actions here: a long click is not taken.</summary>
		public bool OnItemLongClick(AdapterView parent, AView view, int position, long id) => false;

		public bool OnCreateActionMode(ActionMode mode, IMenu menu) => false;

		public bool OnPrepareActionMode(ActionMode mode, IMenu menu) => false;

		public bool OnActionItemClicked(ActionMode mode, IMenuItem item) => false;

		public void OnDestroyActionMode(ActionMode mode) { }
	}

	/// <summary>The Forms list's rows: its templated cells, with a header row before each group when grouped.</summary>
	class ListViewAdapter : CellAdapter
	{
		readonly Context context;
		readonly Xamarin.Forms.ListView list;
		readonly ITemplatedItemsList<Cell> items;

		public ListViewAdapter(Context context, Xamarin.Forms.ListView list) : base(context)
		{
			this.context = context;
			this.list = list;
			items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			((INotifyCollectionChanged)items).CollectionChanged += (s, e) => NotifyDataSetChanged();
			items.GroupedCollectionChanged += (s, e) => NotifyDataSetChanged();
		}

		public override int Count => list.IsGroupingEnabled ? Enumerable.Range(0, items.Count).Sum(g => 1 + items.GetGroup(g).Count) : items.Count;

		public override object this[int position] => GetCellForPosition(position)?.BindingContext;

		public override Java.Lang.Object GetItem(int position) => null;

		public override long GetItemId(int position) => position;

		/// <summary>The group and the index in it of a row (-1 for the group's header row).</summary>
		(int Group, int Index) Locate(int position)
		{
			for (int g = 0; g < items.Count; g++) {
				int rows = 1 + items.GetGroup(g).Count;
				if (position < rows)
					return (g, position - 1);
				position -= rows;
			}
			throw new ArgumentOutOfRangeException(nameof(position));
		}

		protected override Cell GetCellForPosition(int position)
		{
			if (!list.IsGroupingEnabled)
				return items[position];
			var (group, index) = Locate(position);
			var g = items.GetGroup(group);
			return index < 0 ? g.HeaderContent : g[index];
		}

		public override AView GetView(int position, AView convertView, ViewGroup parent)
		{
			var cell = GetCellForPosition(position);
			var layout = convertView as CellRow ?? new CellRow(context, list);
			layout.Cell = cell;
			layout.RemoveAllViews();
			if (cell is ViewCell viewCell && viewCell.View != null) {
				var renderer = Platform.GetRenderer(viewCell.View) ?? Platform.CreateRendererWithContext(viewCell.View, context);
				Platform.SetRenderer(viewCell.View, renderer);
				renderer.View.RemoveFromParent();
				layout.AddView(renderer.View);
			} else if (cell is TextCell textCell)
				layout.AddView(new TextView(context) { Text = textCell.Text });
			return layout;
		}

		protected override void HandleItemClick(AdapterView parent, AView view, int position, long id)
		{
			var cell = GetCellForPosition(position);
			if (!list.IsGroupingEnabled)
				list.NotifyRowTapped(position, cell);
			else if (Locate(position) is var (group, index) && index >= 0)
				list.NotifyRowTapped(group, index, cell);
		}

		/// <summary>A row: as high as the list's rows, or (uneven rows) as its cell's view measures at the row's width;
		/// the cell's view laid out (Forms, in dp) to fill it, or its text view.</summary>
		sealed class CellRow : LinearLayout
		{
			const double DefaultHeight = 44;
			readonly Xamarin.Forms.ListView list;

			public CellRow(Context context, Xamarin.Forms.ListView list) : base(context) { this.list = list; }

			public Cell Cell { get; set; }

			protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
			{
				int width = MeasureSpec.GetSize(widthMeasureSpec);
				var view = (Cell as ViewCell)?.View;
				double height = !list.HasUnevenRows ? (list.RowHeight > 0 ? list.RowHeight : DefaultHeight)
					: Cell.Height > 0 ? Cell.Height : view?.Measure(Context.FromPixels(width), double.PositiveInfinity, MeasureFlags.IncludeMargins).Request.Height ?? DefaultHeight;
				SetMeasuredDimension(width, (int)Context.ToPixels(height));
			}

			protected override void OnLayout(bool changed, int l, int t, int r, int b)
			{
				var view = (Cell as ViewCell)?.View;
				if (view != null) {
					Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(view, new Rectangle(0, 0, Context.FromPixels(r - l), Context.FromPixels(b - t)));
					Platform.GetRenderer(view)?.UpdateLayout();
				}
				var text = view == null ? GetChildAt(0) : null;
				text?.Measure(MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly));
				text?.Layout(0, 0, r - l, b - t);
			}
		}
	}

	/// <summary>A carousel: while attached, its pager (the one in _viewPager then) holds the renderers of the element's pages
	/// around the current one and follows the current page both ways.</summary>
	public class CarouselPageRenderer : VisualElementRenderer<CarouselPage>
	{
		ViewPager _viewPager;
		ContentPage shown;
		PagesAdapter adapter;

		public CarouselPageRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<CarouselPage> e)
		{
			base.OnElementChanged(e);
			if (_viewPager == null) {
				_viewPager = new ViewPager(Context);
				AddView(_viewPager);
			}
			UpdateCurrentItem();
		}

		protected override void OnAttachedToWindow()
		{
			adapter = new PagesAdapter(this);
			_viewPager.Adapter = adapter;
			_viewPager.AddOnPageChangeListener(adapter);
			Element.PagesChanged += OnPagesChanged;
			UpdateCurrentItem();
			base.OnAttachedToWindow();
		}

		protected override void OnDetachedFromWindow()
		{
			base.OnDetachedFromWindow();
			Element.PagesChanged -= OnPagesChanged;
			_viewPager.RemoveOnPageChangeListener(adapter);
			_viewPager.Adapter = null;
			adapter = null;
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == nameof(CarouselPage.CurrentPage))
				UpdateCurrentItem();
		}

		void OnPagesChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			adapter?.NotifyDataSetChanged();
			UpdateCurrentItem();
		}

		void UpdateCurrentItem()
		{
			if (Element?.CurrentPage == null)
				return;
			_viewPager.CurrentItem = Element.Children.IndexOf(Element.CurrentPage);
			// Once laid out, the page the pager shows appears and the one it left disappears.
			global::Android.OS.MainLoop.Post(() => {
				if (!IsAttachedToWindow || Element?.CurrentPage == shown)
					return;
				shown?.SendDisappearing();
				(shown = Element.CurrentPage)?.SendAppearing();
			});
		}

		/// <summary>A page's item is its renderer (made once, dropped when the page leaves the carousel); a page selected by the user becomes current.</summary>
		sealed class PagesAdapter : PagerAdapter, ViewPager.IOnPageChangeListener
		{
			readonly CarouselPageRenderer renderer;

			public PagesAdapter(CarouselPageRenderer renderer) { this.renderer = renderer; }

			IList<ContentPage> Pages => renderer.Element.Children;

			public override int Count => Pages.Count;

			public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
			{
				var page = Pages[position];
				var pageRenderer = Platform.GetRenderer(page) ?? Platform.CreateRendererWithContext(page, renderer.Context);
				Platform.SetRenderer(page, pageRenderer);
				pageRenderer.View.RemoveFromParent();
				container.AddView(pageRenderer.View);
				return pageRenderer.View;
			}

			public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
			{
				var pageRenderer = (IVisualElementRenderer)@object;
				container.RemoveView(pageRenderer.View);
				if (!Pages.Contains(pageRenderer.Element)) {
					Platform.SetRenderer(pageRenderer.Element, null);
					pageRenderer.Dispose();
				}
			}

			public override int GetItemPosition(Java.Lang.Object @object)
			{
				int position = Pages.IndexOf(((IVisualElementRenderer)@object).Element as ContentPage);
				return position < 0 ? PositionNone : position;
			}

			public void OnPageSelected(int position)
			{
				if (position >= 0 && position < Pages.Count)
					renderer.Element.CurrentPage = Pages[position];
			}
		}
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
	/// <summary>A navigation page: the app's toolbar layout (FormsAppCompatActivity.ToolbarResource) titled with the
	/// current page, under it the current page's renderer (made when the page is first shown or pushed).</summary>
	public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
	{
		Toolbar toolbar;
		Page shown;

		public NavigationPageRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
		{
			base.OnElementChanged(e);
			if (toolbar == null) {
				int layout = FormsAppCompatActivity.ToolbarResource;
				toolbar = layout != 0 ? (Toolbar)LayoutInflater.From(Context).Inflate(layout, null) : new Toolbar(Context);
				AddView(toolbar);
			}
			UpdateTitle();
			ShowCurrentPage();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == NavigationPage.CurrentPageProperty.PropertyName) {
				UpdateTitle();
				ShowCurrentPage();
			}
		}

		void UpdateTitle() => toolbar.Title = Element?.CurrentPage?.Title;

		/// <summary>The toolbar across the top at the theme's action bar height; below it the current page's renderer,
		/// its page laid out in the room that is left (the page's container area).</summary>
		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			if (Element == null)
				return;
			int width = r - l, height = b - t;
			int bar = Math.Min((int)Resources.ParseDimension(global::Android.Content.Res.Resources.Resolve("?android:attr/actionBarSize")), height);
			toolbar.Measure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(bar, MeasureSpecMode.Exactly));
			toolbar.Layout(0, 0, width, bar);
			Element.ContainerArea = new Rectangle(0, 0, Context.FromPixels(width), Context.FromPixels(height - bar));
			var page = shown == null ? null : Platform.GetRenderer(shown)?.View;
			page?.Measure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(height - bar, MeasureSpecMode.Exactly));
			page?.Layout(0, bar, width, height);
		}

		/// <summary>Only the current page's renderer is in the view: the one it covers is taken out (and dropped once popped).</summary>
		void ShowCurrentPage()
		{
			var page = Element?.CurrentPage;
			if (page == shown)
				return;
			var old = shown == null ? null : Platform.GetRenderer(shown);
			if (old != null) {
				RemoveView(old.View);
				if (!Element.Navigation.NavigationStack.Contains(shown)) {
					Platform.SetRenderer(shown, null);
					old.Dispose();
				}
			}
			shown = page;
			if (page == null)
				return;
			var renderer = Platform.GetRenderer(page) ?? Platform.CreateRendererWithContext(page, Context);
			Platform.SetRenderer(page, renderer);
			AddView(renderer.View);
		}
	}
}
