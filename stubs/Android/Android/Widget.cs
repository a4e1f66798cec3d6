// Stand-in for Android.Widget, Android.Text and Android.Database: text and image views keep their
// text, colours, typeface, size, line settings and images (a text view measures its text); lists and
// spinners build their rows from their adapter (on the main loop, as a layout pass would) and keep
// selection and scroll position, a list lays out the rows that fit in it;
// adapters tell their observers of changes; RemoteViews keep their layout and the calls made on them,
// applied when shown. Nothing draws.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Database;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	public enum ScrollState
	{
		Idle = 0,
		TouchScroll = 1,
		Fling = 2,
	}

	[Register("android/widget/TextView")]
	public class TextView : View
	{
		string text = "";
		ICharSequence formatted;
		readonly Drawable[] compound = new Drawable[4];

		public TextView(Context context) : base(context) { }

		public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

		public string Text {
			get => text;
			set {
				text = value ?? "";
				formatted = null;
			}
		}

		public ICharSequence TextFormatted {
			get => formatted ?? new SpannableString(text);
			set {
				formatted = value;
				text = value?.ToString() ?? "";
			}
		}

		public void SetText(char[] text, int start, int len) => Text = new string(text, start, len);

		/// <summary>Material's primary text colour until one is set.</summary>
		public ColorStateList TextColors { get; private set; } = ColorStateList.ValueOf(new Color(unchecked((int)0xDE000000)));

		public void SetTextColor(Color color) => TextColors = ColorStateList.ValueOf(color);

		public void SetTextColor(ColorStateList colors) => TextColors = colors;

		public Typeface Typeface { get; set; } = Typeface.Default;

		public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;

		public TextPaint Paint { get; } = new TextPaint();

		/// <summary>The text size in pixels.</summary>
		public float TextSize => Paint.TextSize;

		public void SetTextSize(ComplexUnitType unit, float size) => Paint.TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);

		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

		public int MaxLines { get; private set; } = int.MaxValue;

		public void SetMaxLines(int maxLines) => MaxLines = maxLines;

		/// <summary>Single line caps the lines at one; leaving it lifts any line limit.</summary>
		public void SetSingleLine(bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;

		public int MaxWidth { get; private set; } = int.MaxValue;

		public void SetMaxWidth(int maxPixels) => MaxWidth = maxPixels;

		public TextUtils.TruncateAt Ellipsize { get; set; }

		public float LineSpacingExtra { get; private set; }

		public float LineSpacingMultiplier { get; private set; } = 1f;

		public virtual void SetLineSpacing(float add, float mult)
		{
			LineSpacingExtra = add;
			LineSpacingMultiplier = mult;
		}

		/// <summary>The font's line spacing scaled by the multiplier plus the extra, in pixels.</summary>
		public int LineHeight => (int)System.Math.Round(Paint.GetFontMetricsInt(null) * LineSpacingMultiplier + LineSpacingExtra);

		/// <summary>The text's layout, made by measuring (null before).</summary>
		public new Android.Text.Layout Layout { get; private set; }

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			Layout = new Android.Text.Layout();
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
		}

		/// <summary>Without a fixed size, its text on one line, or wrapped to the width it may have (at most its
		/// maximum lines, at least one), with its padding.</summary>
		internal override (int Width, int Height) ContentSize(int widthMeasureSpec, int heightMeasureSpec)
		{
			var (fixedWidth, fixedHeight) = base.ContentSize(widthMeasureSpec, heightMeasureSpec);
			int text = (int)System.Math.Ceiling(System.Math.Min(Paint.MeasureText(Text), MaxWidth));
			int room = MeasureSpec.GetMode(widthMeasureSpec) == MeasureSpecMode.Unspecified ? int.MaxValue : MeasureSpec.GetSize(widthMeasureSpec) - PaddingLeft - PaddingRight;
			int lines = System.Math.Clamp((int)System.Math.Ceiling(text / (double)System.Math.Max(room, 1)), 1, System.Math.Max(MaxLines, 1));
			return (LayoutParameters?.Width >= 0 ? fixedWidth : text + PaddingLeft + PaddingRight,
				LayoutParameters?.Height >= 0 ? fixedHeight : lines * LineHeight + PaddingTop + PaddingBottom);
		}

		/// <summary>Left, top, right and bottom drawables.</summary>
		public Drawable[] GetCompoundDrawables() => (Drawable[])compound.Clone();

		public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
		{
			compound[0] = left;
			compound[1] = top;
			compound[2] = right;
			compound[3] = bottom;
		}
	}

	[Register("android/widget/Button")]
	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
	}

	[Register("android/widget/EditText")]
	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }

		public string Hint { get; set; }
	}

	[Register("android/widget/ImageView")]
	public class ImageView : View
	{
		ScaleType scaleType = ScaleType.FitCenter;

		public ImageView(Context context) : base(context) { }

		public Drawable Drawable { get; private set; }

		public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;

		public virtual void SetImageBitmap(Bitmap bm) => SetImageDrawable(bm == null ? null : new BitmapDrawable(Resources, bm));

		public virtual void SetImageResource(int resId) => SetImageDrawable(resId == 0 ? null : Resources.GetDrawable(resId));

		public void SetScaleType(ScaleType scaleType) => this.scaleType = scaleType;

		public ScaleType GetScaleType() => scaleType;

		public sealed class ScaleType : Java.Lang.Object
		{
			readonly string name;

			ScaleType(string name) { this.name = name; }

			public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER");

			public override string ToString() => name;
		}
	}

	[Register("android/widget/ImageButton")]
	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { }
	}

	[Register("android/widget/LinearLayout")]
	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }

		public Orientation Orientation { get; set; }
	}

	[Register("android/widget/FrameLayout")]
	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }

		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public interface IAdapter : IJavaObject
	{
		int Count { get; }

		Java.Lang.Object GetItem(int position);

		long GetItemId(int position);

		int GetItemViewType(int position);

		View GetView(int position, View convertView, ViewGroup parent);

		void RegisterDataSetObserver(DataSetObserver observer);

		void UnregisterDataSetObserver(DataSetObserver observer);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface ISpinnerAdapter : IAdapter
	{
	}

	/// <summary>An adapter that tells its registered observers when its data changes.</summary>
	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver>();

		protected BaseAdapter() { }

		public abstract int Count { get; }

		public abstract Java.Lang.Object GetItem(int position);

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual bool HasStableIds => false;

		public virtual bool IsEmpty => Count == 0;

		public virtual int ViewTypeCount => 1;

		public virtual int GetItemViewType(int position) => 0;

		public virtual bool AreAllItemsEnabled() => true;

		public virtual bool IsEnabled(int position) => true;

		public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

		public virtual void NotifyDataSetChanged()
		{
			foreach (var o in observers.ToArray())
				o.OnChanged();
		}

		public virtual void NotifyDataSetInvalidated()
		{
			foreach (var o in observers.ToArray())
				o.OnInvalidated();
		}

		public virtual void RegisterDataSetObserver(DataSetObserver observer) => observers.Add(observer);

		public virtual void UnregisterDataSetObserver(DataSetObserver observer) => observers.Remove(observer);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
	}

	/// <summary>A list adapter wrapped with header and footer rows (the stand-in lists have none).</summary>
	public class HeaderViewListAdapter : Java.Lang.Object, IListAdapter
	{
		public HeaderViewListAdapter(IList headerViewInfos, IList footerViewInfos, IListAdapter adapter) { WrappedAdapter = adapter; }

		public IListAdapter WrappedAdapter { get; }

		public int Count => WrappedAdapter.Count;

		public Java.Lang.Object GetItem(int position) => WrappedAdapter.GetItem(position);

		public long GetItemId(int position) => WrappedAdapter.GetItemId(position);

		public int GetItemViewType(int position) => WrappedAdapter.GetItemViewType(position);

		public View GetView(int position, View convertView, ViewGroup parent) => WrappedAdapter.GetView(position, convertView, parent);

		public void RegisterDataSetObserver(DataSetObserver observer) => WrappedAdapter.RegisterDataSetObserver(observer);

		public void UnregisterDataSetObserver(DataSetObserver observer) => WrappedAdapter.UnregisterDataSetObserver(observer);
	}

	public abstract class AdapterView : ViewGroup
	{
		readonly Observer observer;
		IAdapter adapter;
		bool populating;

		protected AdapterView(Context context) : base(context) { observer = new Observer(this); }

		protected IAdapter RawAdapter {
			get => adapter;
			set {
				adapter?.UnregisterDataSetObserver(observer);
				adapter = value;
				adapter?.RegisterDataSetObserver(observer);
				RequestRows();
			}
		}

		/// <summary>Rows are (re)built from the adapter on the main loop, once per burst of changes, as a layout
		/// pass would; a row's old view is handed back for reuse when its view type is unchanged.</summary>
		void RequestRows()
		{
			if (populating)
				return;
			populating = true;
			MainLoop.Post(() => {
				populating = false;
				var old = new List<(View Row, int Type)>();
				for (int i = 0; i < ChildCount; i++)
					old.Add((GetChildAt(i), i < rowTypes.Count ? rowTypes[i] : -1));
				RemoveAllViews();
				rowTypes.Clear();
				for (int i = 0; adapter != null && i < adapter.Count; i++) {
					int type = adapter.GetItemViewType(i);
					var row = adapter.GetView(i, i < old.Count && old[i].Type == type ? old[i].Row : null, this);
					(row.Parent as ViewGroup)?.RemoveView(row);
					AddView(row);
					rowTypes.Add(type);
				}
				OnRowsChanged();
			});
		}

		readonly List<int> rowTypes = new List<int>();

		private protected virtual void OnRowsChanged() { }

		sealed class Observer : DataSetObserver
		{
			readonly AdapterView view;

			public Observer(AdapterView view) { this.view = view; }

			public override void OnChanged() => view.RequestRows();

			public override void OnInvalidated() => view.RequestRows();
		}

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	[Register("android/widget/AbsListView")]
	public abstract class AbsListView : AdapterView
	{
		IOnScrollListener scrollListener;

		protected AbsListView(Context context) : base(context) { }

		public IListAdapter Adapter {
			get => (IListAdapter)RawAdapter;
			set => RawAdapter = value;
		}

		int firstVisiblePosition;

		/// <summary>The row at the top: a change lays the rows out again.</summary>
		public int FirstVisiblePosition {
			get => firstVisiblePosition;
			private set {
				firstVisiblePosition = value;
				RequestLayout();
			}
		}

		public override bool CanScrollVertically(int direction)
			=> direction < 0 ? FirstVisiblePosition > 0 : FirstVisiblePosition + 1 < (Adapter?.Count ?? 0);

		public void SetOnScrollListener(IOnScrollListener l) => scrollListener = l;

		/// <summary>A list takes the room it is given; its rows are measured as it lays them out.</summary>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
			=> SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));

		/// <summary>From the first visible row down, each row (not gone) at the list's width and its own height, until the list is full.</summary>
		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			for (int i = FirstVisiblePosition, y = 0; i < ChildCount && y < b - t; i++) {
				var row = GetChildAt(i);
				if (row.Visibility == ViewStates.Gone)
					continue;
				row.Measure(MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
				row.Layout(0, y, r - l, y + row.MeasuredHeight);
				y += row.MeasuredHeight;
			}
		}

		public virtual void SetSelection(int position) => FirstVisiblePosition = position;

		/// <summary>Scrolls to the row: the listener sees the fling and then the idle state.</summary>
		public void SmoothScrollToPositionFromTop(int position, int offset)
		{
			MainLoop.Post(() => {
				scrollListener?.OnScrollStateChanged(this, ScrollState.Fling);
				FirstVisiblePosition = position;
				scrollListener?.OnScroll(this, position, ChildCount - position, Adapter?.Count ?? 0);
				scrollListener?.OnScrollStateChanged(this, ScrollState.Idle);
			});
		}

		[Register("android/widget/AbsListView$OnScrollListener", "", "")]
		public interface IOnScrollListener : IJavaObject
		{
			void OnScrollStateChanged(AbsListView view, ScrollState scrollState);

			void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
		}

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
		}
	}

	[Register("android/widget/ListView")]
	public class ListView : AbsListView
	{
		public ListView(Context context) : base(context) { }
	}

	/// <summary>A spinner: with items, the first is selected after the rows are built, as Android does on layout.</summary>
	[Register("android/widget/Spinner")]
	public class Spinner : AdapterView
	{
		public Spinner(Context context) : base(context) { }

		public ISpinnerAdapter Adapter {
			get => (ISpinnerAdapter)RawAdapter;
			set => RawAdapter = value;
		}

		public int SelectedItemPosition { get; private set; } = -1;

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public void SetSelection(int position)
		{
			if (position == SelectedItemPosition || Adapter == null || position < 0 || position >= Adapter.Count)
				return;
			SelectedItemPosition = position;
			ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(position), position, Adapter.GetItemId(position)));
		}

		private protected override void OnRowsChanged()
		{
			if (SelectedItemPosition < 0 && Adapter?.Count > 0)
				SetSelection(0);
		}
	}

	/// <summary>A view hierarchy for another process (a notification): its package, layout and the
	/// calls made on it, applied to the layout's views when the other process shows it.</summary>
	[Register("android/widget/RemoteViews")]
	public class RemoteViews : Java.Lang.Object
	{
		readonly List<Action<View>> actions = new List<Action<View>>();

		public RemoteViews(string packageName, int layoutId)
		{
			Package = packageName;
			LayoutId = layoutId;
		}

		public string Package { get; }

		public int LayoutId { get; }

		public void SetTextViewText(int viewId, string text) => actions.Add(root => Find<TextView>(root, viewId).Text = text);

		public void SetImageViewResource(int viewId, int srcId) => actions.Add(root => Find<ImageView>(root, viewId).SetImageResource(srcId));

		/// <summary>A tap on the view sends the pending intent.</summary>
		public void SetOnClickPendingIntent(int viewId, Android.App.PendingIntent pendingIntent) => actions.Add(root => Find<View>(root, viewId).Click += (s, e) => pendingIntent.Send());

		/// <summary>The layout inflated with the calls applied, as the notification shade shows it.</summary>
		public View Apply(Context context, ViewGroup parent)
		{
			var root = LayoutInflater.From(context).Inflate(LayoutId, parent, false);
			actions.ForEach(a => a(root));
			return root;
		}

		static T Find<T>(View root, int viewId) where T : View
			=> root.FindViewById(viewId) as T ?? throw new InvalidOperationException($"RemoteViews: no {typeof(T).Name} with id 0x{viewId:x} in the layout.");
	}

}

namespace Android.Database
{
	public abstract class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged() { }

		public virtual void OnInvalidated() { }
	}
}

namespace Android.Text
{
	public static class TextUtils
	{
		public sealed class TruncateAt : Java.Lang.Object
		{
			readonly string name;

			TruncateAt(string name) { this.name = name; }

			public static TruncateAt Start { get; } = new TruncateAt("START");
			public static TruncateAt Middle { get; } = new TruncateAt("MIDDLE");
			public static TruncateAt End { get; } = new TruncateAt("END");

			public override string ToString() => name;
		}
	}

	/// <summary>The laid-out text of a TextView.</summary>
	public class Layout : Java.Lang.Object
	{
		internal Layout() { }
	}

	public interface ISpannable : ICharSequence
	{
	}

	/// <summary>Text with spans (the Forms spans it was built from).</summary>
	public class SpannableString : Java.Lang.Object, ISpannable
	{
		readonly string text;

		public SpannableString(string text) { this.text = text ?? ""; }

		public override string ToString() => text;
	}
}
