// Stand-in for Android.Views: views keep what they are given (id, tag, visibility, layout
// parameters, padding, background, listeners, children) and the sizes that Measure and Layout give
// them (a group measures its children, and lays them out as a frame unless it is a layout of its
// own); a change (a child added or removed, a visibility) asks the window for a layout pass;
// attach/detach reach OnAttachedToWindow/OnDetachedFromWindow down the tree. LayoutInflater
// builds the views of the app's layout XML (Resources/layout) with their ids. Nothing draws.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	/// <summary>
	/// Views keep the state they are given and get their sizes from Measure and Layout. A group
	/// measures each child that is not gone with its own specs and places it at the top left.
	/// Changes reach the root view's ScheduleLayout. LayoutInflater builds a view tree from a
	/// layout file's elements and their android: attributes.
	/// </summary>
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	[Flags]
	public enum GravityFlags
	{
		CenterHorizontal = 1,
		CenterVertical = 16,
		Top = 48,
		Bottom = 80,
		Start = 8388611,
		End = 8388613,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}

	public enum LayerType
	{
		None = 0,
		Software = 1,
	}

	public interface IViewParent : IJavaObject
	{
	}

	public interface IMenu : IJavaObject
	{
	}

	public interface IMenuItem : IJavaObject
	{
	}

	public class ActionMode : Java.Lang.Object
	{
	}

	public class MotionEvent : Java.Lang.Object
	{
	}

	public abstract class Window : Java.Lang.Object
	{
		public const int IdAndroidContent = 16908290;
	}

	[Register("android/view/View")]
	public class View : Java.Lang.Object
	{
		IOnClickListener clickListener;
		EventHandler click;

		public View(Context context) { Context = context; }

		public View(Context context, IAttributeSet attrs) : this(context) { }

		public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public Context Context { get; }

		public Resources Resources => Context?.Resources ?? Resources.App;

		public int Id { get; set; } = -1;

		public Java.Lang.Object Tag { get; set; }

		ViewStates visibility;

		/// <summary>A change of visibility asks for a layout pass.</summary>
		public virtual ViewStates Visibility {
			get => visibility;
			set {
				if (visibility == value)
					return;
				visibility = value;
				RequestLayout();
			}
		}

		public virtual bool Enabled { get; set; } = true;

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public IViewParent Parent { get; internal set; }

		public View RootView {
			get {
				var view = this;
				while (view.Parent is View parent)
					view = parent;
				return view;
			}
		}

		public Drawable Background { get; set; }

		public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

		public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : Resources.GetDrawable(resid);

		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public virtual void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public LayerType LayerType { get; private set; }

		public void SetLayerType(LayerType layerType, Paint paint) => LayerType = layerType;

		public void SetOnClickListener(IOnClickListener l) => clickListener = l;

		public event EventHandler Click { add => click += value; remove => click -= value; }

		/// <summary>A tap: the click listener and Click handlers run; true if there was any.</summary>
		public bool PerformClick()
		{
			clickListener?.OnClick(this);
			click?.Invoke(this, EventArgs.Empty);
			return clickListener != null || click != null;
		}

		public virtual bool OnTouchEvent(MotionEvent e) => false;

		public virtual bool CanScrollVertically(int direction) => false;

		#region Measure and layout

		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;

		public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

		/// <summary>An exact spec gives its size; otherwise the view's own size (its content), at most the spec's.</summary>
		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			var (width, height) = ContentSize(widthMeasureSpec, heightMeasureSpec);
			SetMeasuredDimension(DefaultSize(widthMeasureSpec, width), DefaultSize(heightMeasureSpec, height));
		}

		/// <summary>The view's own size: its fixed size (layout parameters).</summary>
		internal virtual (int Width, int Height) ContentSize(int widthMeasureSpec, int heightMeasureSpec)
			=> (Math.Max(LayoutParameters?.Width ?? 0, 0), Math.Max(LayoutParameters?.Height ?? 0, 0));

		/// <summary>
		/// For an at-most spec this gives the smaller of content and spec size, where Android's
		/// getDefaultSize gives the spec size; the content here comes from the layout parameters,
		/// not from a suggested minimum size as on Android.
		/// </summary>
		static int DefaultSize(int spec, int content)
		{
			switch ((MeasureSpecMode)(spec & unchecked((int)0xC0000000))) {
			case MeasureSpecMode.Exactly: return MeasureSpec.GetSize(spec);
			case MeasureSpecMode.AtMost: return Math.Min(content, MeasureSpec.GetSize(spec));
			default: return content;
			}
		}

		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		public void Layout(int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			OnLayout(changed, l, t, r, b);
		}

		protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

		/// <summary>The window the view is in measures and lays out its views again.</summary>
		public void RequestLayout() => RootView.ScheduleLayout();

		/// <summary>A window's root view schedules its layout pass (other views are in no window).</summary>
		internal virtual void ScheduleLayout() { }

		public virtual void Invalidate() { }

		#endregion

		#region Window

		public bool IsAttachedToWindow { get; private set; }

		internal virtual void DispatchAttached(bool attached)
		{
			IsAttachedToWindow = attached;
			if (attached)
				OnAttachedToWindow();
			else
				OnDetachedFromWindow();
		}

		protected virtual void OnAttachedToWindow() { }

		protected virtual void OnDetachedFromWindow() { }

		#endregion

		/// <summary>
		/// An id of -1, the default, finds the first view without an id in this stub, whereas
		/// Android returns null for NO_ID.
		/// </summary>
		public View FindViewById(int id) => FindViewTraversal(id);

		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

		internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

		[Register("android/view/View$OnClickListener", "", "")]
		public interface IOnClickListener : IJavaObject
		{
			void OnClick(View v);
		}

		public static class MeasureSpec
		{
			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;

			public static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;

			public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xC0000000));
		}
	}

	[Register("android/view/ViewGroup")]
	public abstract class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View>();

		protected ViewGroup(Context context) : base(context) { }

		protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public int ChildCount => children.Count;

		public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

		public virtual void AddView(View child) => AddView(child, -1);

		/// <summary>
		/// Android gives a child that has no layout parameters the group's default ones; this stub
		/// leaves LayoutParameters null.
		/// </summary>
		public virtual void AddView(View child, int index)
		{
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Insert(index < 0 ? children.Count : index, child);
			child.Parent = this;
			if (IsAttachedToWindow)
				child.DispatchAttached(true);
			RequestLayout();
		}

		public virtual void RemoveView(View view)
		{
			if (!children.Remove(view))
				return;
			view.Parent = null;
			if (view.IsAttachedToWindow)
				view.DispatchAttached(false);
			RequestLayout();
		}

		public virtual void RemoveAllViews()
		{
			foreach (var child in children.ToList())
				RemoveView(child);
		}

		public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

		/// <summary>Without a fixed size, or measured without limit, a group is as large as its largest child (measured with the same specs).</summary>
		internal override (int Width, int Height) ContentSize(int w, int h)
		{
			var (width, height) = MeasureChildren(w, h);
			return (LayoutParameters?.Width >= 0 && MeasureSpec.GetMode(w) != MeasureSpecMode.Unspecified ? LayoutParameters.Width : width,
				LayoutParameters?.Height >= 0 && MeasureSpec.GetMode(h) != MeasureSpecMode.Unspecified ? LayoutParameters.Height : height);
		}

		(int Width, int Height) MeasureChildren(int w, int h)
		{
			int width = 0, height = 0;
			foreach (var child in children.Where(c => c.Visibility != ViewStates.Gone)) {
				child.Measure(w, h);
				width = Math.Max(width, child.MeasuredWidth);
				height = Math.Max(height, child.MeasuredHeight);
			}
			return (width, height);
		}

		/// <summary>As a frame: each child that is not gone at the top left, at its measured size.</summary>
		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			foreach (var child in children.Where(c => c.Visibility != ViewStates.Gone).ToList())
				child.Layout(0, 0, child.MeasuredWidth, child.MeasuredHeight);
		}

		internal override void DispatchAttached(bool attached)
		{
			if (attached)
				base.DispatchAttached(true);
			foreach (var child in children.ToList())
				child.DispatchAttached(attached);
			if (!attached)
				base.DispatchAttached(false);
		}

		internal override View FindViewTraversal(int id)
		{
			if (Id == id)
				return this;
			foreach (var child in children) {
				var found = child.FindViewTraversal(id);
				if (found != null)
					return found;
			}
			return null;
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}
	}

	/// <summary>Builds views from the app's layout XML: each element's class, id, size, visibility, text, image and children.</summary>
	[Register("android/view/LayoutInflater")]
	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;

		LayoutInflater(Context context) { this.context = context; }

		public static LayoutInflater From(Context context) => new LayoutInflater(context);

		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var file = Resources.NameOf(resource).Kind == "Layout" ? Resources.FileOf(resource) : null;
			if (file == null)
				throw new Resources.NotFoundException($"Layout resource ID #0x{resource:x}");
			var view = Create(XDocument.Load(file, LoadOptions.SetLineInfo).Root);
			if (root == null || !attachToRoot)
				return view;
			root.AddView(view);
			return root;
		}

		View Create(XElement e)
		{
			string name = e.Name.LocalName;
			var assembly = typeof(View).Assembly;
			var type = name.Contains('.')
				? assembly.GetType(string.Join(".", name.Split('.').Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1))), false, true)
				: new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select(ns => assembly.GetType(ns + name)).FirstOrDefault(t => t != null);
			if (type == null || !typeof(View).IsAssignableFrom(type) || type.IsAbstract)
				throw new Java.Lang.RuntimeException($"Binary XML file line #{((System.Xml.IXmlLineInfo)e).LineNumber}: Error inflating class {name}");
			var view = (View)Activator.CreateInstance(type, context);
			string Attr(string a) => (string)e.Attribute(Resources.AndroidNs + a);
			var res = view.Resources;
			int Size(string value) => value == "match_parent" || value == "fill_parent" ? ViewGroup.LayoutParams.MatchParent
				: value == "wrap_content" ? ViewGroup.LayoutParams.WrapContent : (int)res.ParseDimension(Resources.Resolve(value));
			if (Attr("id") != null)
				view.Id = Resources.IdOfReference(Attr("id"));
			// Android applies the top element's layout_width and layout_height only when inflating
			// against a root; this stub sets them whatever the root.
			if (Attr("layout_width") != null && Attr("layout_height") != null)
				view.LayoutParameters = new ViewGroup.LayoutParams(Size(Attr("layout_width")), Size(Attr("layout_height")));
			if (Attr("visibility") != null)
				view.Visibility = Attr("visibility") == "gone" ? ViewStates.Gone : Attr("visibility") == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			if (view is Android.Widget.TextView text && Attr("text") != null)
				text.Text = Resources.Resolve(Attr("text"));
			if (view is Android.Widget.ImageView image && Attr("src") != null)
				image.SetImageResource(Resources.IdOfReference(Attr("src")));
			if (view is Android.Widget.LinearLayout linear)
				linear.Orientation = Attr("orientation") == "vertical" ? Android.Widget.Orientation.Vertical : Android.Widget.Orientation.Horizontal;
			foreach (var child in e.Elements())
				((ViewGroup)view).AddView(Create(child));
			return view;
		}
	}
}
