// Stand-in for Xamarin.Forms.Platform.Android's renderer core: ExportRenderer, the renderer
// interface and base classes (VisualElementRenderer, ViewRenderer, PageRenderer, the default
// renderer) and Platform, which makes a renderer for an element through the Registrar (the
// [assembly: ExportRenderer] handlers of the app and of this stand-in) and keeps it on the element.
// A renderer is a view group: it follows its element's property changes and lays out its native
// control. With AutoPackage (the default) it makes a renderer for each child view of its element
// (pages are shown by their containers' renderers), adds their native views to itself, follows
// children added and removed, and drops them with itself. A page appears when its renderer is
// attached to the window and disappears when it is detached. Laid out, a renderer places its
// children's renderers where Forms laid their elements out; a change of its element's bounds asks
// for a layout pass.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(Page), typeof(PageRenderer))]

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public interface IVisualElementRenderer : IRegisterable, IDisposable
	{
		VisualElement Element { get; }

		ViewGroup ViewGroup { get; }

		AView View { get; }

		event EventHandler<VisualElementChangedEventArgs> ElementChanged;

		SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint);

		void SetElement(VisualElement element);

		void UpdateLayout();
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }

		public TElement NewElement { get; }
	}

	public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
	{
		public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
	}

	/// <summary>A renderer: a view group bound to one element, told of its changes and placed where the element's bounds say.</summary>
	public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		EventHandler<VisualElementChangedEventArgs> elementChanged;
		readonly List<VisualElement> packaged = new List<VisualElement>();

		protected VisualElementRenderer(Context context) : base(context) { }

		public TElement Element { get; private set; }

		VisualElement IVisualElementRenderer.Element => Element;

		public ViewGroup ViewGroup => this;

		public AView View => this;

		/// <summary>Whether this renderer makes renderers for the element's child views (else the subclass shows them).</summary>
		protected bool AutoPackage { get; set; } = true;

		public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

		event EventHandler<VisualElementChangedEventArgs> IVisualElementRenderer.ElementChanged {
			add => elementChanged += value;
			remove => elementChanged -= value;
		}

		public void SetElement(TElement element)
		{
			var old = Element;
			if (old != null)
				old.PropertyChanged -= OnElementPropertyChanged;
			Element = element;
			if (element != null)
				element.PropertyChanged += OnElementPropertyChanged;
			OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
			if (AutoPackage)
				Package(old, element);
		}

		/// <summary>The children's renderers follow the element: the old element's are dropped, the new one's made.</summary>
		void Package(TElement old, TElement element)
		{
			if (old != null) {
				old.ChildAdded -= OnChildAdded;
				old.ChildRemoved -= OnChildRemoved;
			}
			foreach (var child in packaged.ToList())
				OnChildRemoved(old, new ElementEventArgs(child));
			if (element == null)
				return;
			element.ChildAdded += OnChildAdded;
			element.ChildRemoved += OnChildRemoved;
			foreach (var child in ((IElementController)element).LogicalChildren.ToList())
				OnChildAdded(element, new ElementEventArgs(child));
		}

		void OnChildAdded(object sender, ElementEventArgs e)
		{
			if (!(e.Element is VisualElement view) || view is Page)
				return;
			var renderer = Platform.GetRenderer(view) ?? Platform.CreateRendererWithContext(view, Context);
			Platform.SetRenderer(view, renderer);
			renderer.View.RemoveFromParent();
			AddView(renderer.View);
			packaged.Add(view);
		}

		void OnChildRemoved(object sender, ElementEventArgs e)
		{
			if (!(e.Element is VisualElement view) || !packaged.Remove(view))
				return;
			var renderer = Platform.GetRenderer(view);
			if (renderer == null)
				return;
			RemoveView(renderer.View);
			Platform.SetRenderer(view, null);
			renderer.Dispose();
		}

		void IVisualElementRenderer.SetElement(VisualElement element)
		{
			if (element != null && !(element is TElement))
				throw new ArgumentException($"Element is not of type {typeof(TElement)}", nameof(element));
			SetElement((TElement)element);
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
		{
			if (e.NewElement != null)
				Visibility = e.NewElement.IsVisible ? ViewStates.Visible : ViewStates.Gone;
			elementChanged?.Invoke(this, new VisualElementChangedEventArgs(e.OldElement, e.NewElement));
			ElementChanged?.Invoke(this, e);
		}

		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == VisualElement.IsVisibleProperty.PropertyName)
				Visibility = Element.IsVisible ? ViewStates.Visible : ViewStates.Gone;
			else if (e.PropertyName == VisualElement.XProperty.PropertyName || e.PropertyName == VisualElement.YProperty.PropertyName
				|| e.PropertyName == VisualElement.WidthProperty.PropertyName || e.PropertyName == VisualElement.HeightProperty.PropertyName)
				RequestLayout();
		}

		// A carousel's pages appear and disappear as the carousel shows them, not as they attach.
		protected override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			if (!(Element?.Parent is CarouselPage))
				(Element as Page)?.SendAppearing();
		}

		protected override void OnDetachedFromWindow()
		{
			base.OnDetachedFromWindow();
			if (!(Element?.Parent is CarouselPage))
				(Element as Page)?.SendDisappearing();
		}

		public virtual SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
		{
			Measure(widthConstraint, heightConstraint);
			return new SizeRequest(new Size(MeasuredWidth, MeasuredHeight));
		}

		/// <summary>Places the view where the element's bounds (in dp) say, in pixels (an element not laid out has no size).</summary>
		public void UpdateLayout()
		{
			if (Element == null)
				return;
			var b = Element.Bounds;
			int Px(double dp) => (int)Math.Round(Context.ToPixels(dp));
			int x = Px(b.X), y = Px(b.Y), width = Math.Max(0, Px(b.Width)), height = Math.Max(0, Px(b.Height));
			Measure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
			Layout(x, y, x + width, y + height);
		}

		/// <summary>The renderers of the element's child views are placed where Forms laid the children out.</summary>
		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			if (Element == null)
				return;
			foreach (var child in ((IElementController)Element).LogicalChildren.OfType<VisualElement>().ToList())
				Platform.GetRenderer(child)?.UpdateLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && Element != null) {
				Element.PropertyChanged -= OnElementPropertyChanged;
				if (AutoPackage)
					Package(Element, null);
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>A renderer with one native control that fills it.</summary>
	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : Xamarin.Forms.View where TNativeView : AView
	{
		protected ViewRenderer(Context context) : base(context) { }

		public TNativeView Control { get; private set; }

		protected virtual TNativeView CreateNativeControl() => default;

		protected void SetNativeControl(TNativeView control)
		{
			if (Control != null)
				RemoveView(Control);
			Control = control;
			Control.Enabled = Element?.IsEnabled ?? true;
			AddView(control);
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName && Control != null)
				Control.Enabled = Element.IsEnabled;
		}

		public override SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
		{
			if (Control == null)
				return base.GetDesiredSize(widthConstraint, heightConstraint);
			Control.Measure(widthConstraint, heightConstraint);
			return new SizeRequest(new Size(Control.MeasuredWidth, Control.MeasuredHeight));
		}

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			Control?.Measure(MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly));
			Control?.Layout(0, 0, r - l, b - t);
		}
	}

	public class PageRenderer : VisualElementRenderer<Page>
	{
		public PageRenderer(Context context) : base(context) { }
	}

	/// <summary>The renderer for an element no handler is registered for.</summary>
	public class DefaultRenderer : VisualElementRenderer<VisualElement>
	{
		public DefaultRenderer(Context context) : base(context) { }
	}

	public class Platform
	{
		static readonly object gate = new object();
		static bool registered;

		/// <summary>An element with a renderer is on the platform (Forms then sends it its alerts and lays it out).</summary>
		public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null,
			propertyChanged: (bindable, oldValue, newValue) => ((VisualElement)bindable).IsPlatformEnabled = newValue != null);

		/// <summary>The activity that loaded the application (Forms' context for renderers made without one).</summary>
		internal static Context Context { get; set; }

		public static IVisualElementRenderer GetRenderer(VisualElement bindable) => (IVisualElementRenderer)bindable.GetValue(RendererProperty);

		public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue(RendererProperty, value);

		[Obsolete("CreateRenderer(VisualElement) is obsolete; use CreateRendererWithContext.")]
		public static IVisualElementRenderer CreateRenderer(VisualElement element) => CreateRendererWithContext(element, Context ?? global::Android.App.Application.Context);

		/// <summary>The renderer the Registrar has for the element's type (else a default one), with the element set.</summary>
		public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
		{
			lock (gate) {
				if (!registered)
					Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
				registered = true;
			}
			var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context) ?? new DefaultRenderer(context);
			renderer.SetElement(element);
			return renderer;
		}
	}
}
