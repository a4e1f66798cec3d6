/*
 * Renders CustomLabel and CustomLabelV2 on Android through ReducedLineSpacingTextView, a TextView
 * that adds to its measured height the gap between the font's natural spacing and its line height
 * whenever line spacing is reduced. CustomLabelRendererV2 creates that view itself, pushes text,
 * color, font, gravity, line break mode, max lines and the line-height factor from the element,
 * and caches its last measurement until a change that can alter layout clears it.
 * CustomLabelRenderer lets the stock LabelRenderer build its TextView, swaps it for the
 * reduced-spacing view through reflection, then replays property changes so the base class fills
 * the new view.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;
using Lorrotra.Droid;
using Lorrotra.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using Font = Xamarin.Forms.Font;
using TextAlignment = Xamarin.Forms.TextAlignment;
using MeasureSpecFactory = Lorrotra.Droid.MainPageRenderer.MeasureSpecFactory;

[assembly: ExportRenderer(typeof(CustomLabelV2), typeof(CustomLabelRendererV2))]
[assembly: ExportRenderer(typeof(CustomLabel), typeof(CustomLabelRenderer))]
namespace Lorrotra.Droid
{
    /// <summary>
    /// Text, gravity and line break mode updates, and MaxLines changes, set _lastSizeRequest to
    /// null so the next GetDesiredSize measures again; font changes reach the view only through
    /// UpdateText, which also clears it.
    /// </summary>
    public class CustomLabelRendererV2 : ViewRenderer<Label, TextView>
    {
        /// <summary>
        /// The TextView's own color state list, captured when the view is created; it is restored
        /// when TextColor is Default and when plain text replaces formatted text.
        /// </summary>
        private ColorStateList _labelTextColorDefault;

        private int _lastConstraintHeight;
        private int _lastConstraintWidth;
        /// <summary>
        /// Measure specs and result of the last base measurement; null means GetDesiredSize must
        /// measure again.
        /// </summary>
        private SizeRequest? _lastSizeRequest;
        private Typeface _lastTypeface;
        private ReducedLineSpacingTextView _view;

        /// <summary>
        /// True while the view shows FormattedText, so that switching back to plain text first
        /// resets the view to its default color.
        /// </summary>
        private bool _wasFormatted;

        /// <summary>
        /// Null when Element is not a CustomLabel.
        /// </summary>
        public CustomLabel FormsElement => Element as CustomLabel;

        public CustomLabelRendererV2(Context context) : base(context)
        {
            AutoPackage = false;
        }


        /// <summary>
        /// Starts at -1 so that the first UpdateFont call pushes a size.
        /// </summary>
        private float _lastTextSize = -1;
        /// <summary>
        /// Starts at Default, so UpdateColor does nothing while TextColor stays Default and the
        /// view keeps its own colors.
        /// </summary>
        private Xamarin.Forms.Color _lastUpdateColor = Xamarin.Forms.Color.Default;

        /// <summary>
        /// Reuses the cached size when the specs are identical, or when the cached request was
        /// strictly inside the old constraints and still fits inside the new ones; otherwise it
        /// measures through the base class and caches that result.
        /// </summary>
        public override SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            if (_lastSizeRequest.HasValue)
            {
                bool lastSizeRequestIsValid = widthConstraint == _lastConstraintWidth && heightConstraint == _lastConstraintHeight;
                if (!lastSizeRequestIsValid)
                {
                    // From here on the specs are compared by their GetSize values rather than as
                    // whole specs.
                    int lastWidthConstraint = MeasureSpecFactory.GetSize(_lastConstraintWidth);
                    int lastHeightConstraint = MeasureSpecFactory.GetSize(_lastConstraintHeight);
                    int widthConstraintSize = MeasureSpecFactory.GetSize(widthConstraint);
                    int heightConstraintSize = MeasureSpecFactory.GetSize(heightConstraint);

                    // Example: old constraints 400x300 px with a cached request of 200x50; new
                    // constraints 250x60 give isSmaller (200<400, 50<300) and isLarger (250>=200,
                    // 60>=50), so the cache is reused, while a new width of 150 fails isLarger and
                    // measures again.
                    bool isSmaller = _lastSizeRequest.Value.Request.Width < lastWidthConstraint && _lastSizeRequest.Value.Request.Height < lastHeightConstraint;
                    bool isLarger = widthConstraintSize >= _lastSizeRequest.Value.Request.Width && heightConstraintSize >= _lastSizeRequest.Value.Request.Height;

                    lastSizeRequestIsValid = isSmaller && isLarger;
                }
                if (lastSizeRequestIsValid)
                    return _lastSizeRequest.Value;
            }
            SizeRequest sizeRequest = base.GetDesiredSize(widthConstraint, heightConstraint);
            // The minimum width is the request width capped at 10 dp in pixels; at density 3 a 300
            // px request gets a minimum of 30 px, so layout may squeeze the label down to that
            // width. The minimum height equals the requested height.
            sizeRequest.Minimum = new Xamarin.Forms.Size(Math.Min(Context.ToPixels(10), sizeRequest.Request.Width), sizeRequest.Request.Height);
            _lastConstraintWidth = widthConstraint;
            _lastConstraintHeight = heightConstraint;
            _lastSizeRequest = sizeRequest;
            return sizeRequest;
        }

        protected override TextView CreateNativeControl()
        {
            return new ReducedLineSpacingTextView(Context);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            // The native view is created once per renderer and kept across element changes; its
            // original colors are captured before any update alters them.
            if (_view == null)
            {
                _view = (ReducedLineSpacingTextView)CreateNativeControl();
                _labelTextColorDefault = _view.TextColors;
                SetNativeControl(_view);
            }

            // A first element gets every property applied. On a switch between elements, text and
            // line spacing are always reapplied, and the other properties only where the old and
            // new element differ.
            if (e.OldElement == null)
            {
                UpdateText();
                UpdateLineBreakMode();
                UpdateGravity();
                _view.SetMaxLines(FormsElement.MaxLines);
                // No extra spacing is added and LineHeightFactor is used as the multiplier; a
                // factor below 1 makes the view add height back during measuring.
                _view.SetLineSpacing(0f, FormsElement.LineHeightFactor);
            }
            else
            {
                var newElement = e.NewElement as CustomLabel;
                var oldElement = e.OldElement as CustomLabel;
                _view.SkipNextInvalidate();
                UpdateText();
                _view.SetLineSpacing(0f, FormsElement.LineHeightFactor);

                if (oldElement.LineBreakMode != newElement.LineBreakMode)
                    UpdateLineBreakMode();

                if (oldElement.HorizontalTextAlignment != newElement.HorizontalTextAlignment || oldElement.VerticalTextAlignment != newElement.VerticalTextAlignment)
                    UpdateGravity();
                if (oldElement.MaxLines != newElement.MaxLines)
                {
                    _view.SetMaxLines(FormsElement.MaxLines);
                }
            }
        }

        /// <summary>
        /// TextColor and Font changes go through UpdateText, which reapplies color and font
        /// directly only for plain text; with FormattedText they become the base for the rebuilt
        /// spans.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == Label.HorizontalTextAlignmentProperty.PropertyName ||
                e.PropertyName == Label.VerticalTextAlignmentProperty.PropertyName)
            {
                UpdateGravity();
            }
            else if (e.PropertyName == Label.TextColorProperty.PropertyName)
            {
                UpdateText();
            }
            else if (e.PropertyName == Label.FontProperty.PropertyName)
            {
                UpdateText();
            }
            else if (e.PropertyName == Label.LineBreakModeProperty.PropertyName)
            {
                UpdateLineBreakMode();
            }
            else if (e.PropertyName == Label.TextProperty.PropertyName || e.PropertyName == Label.FormattedTextProperty.PropertyName)
            {
                UpdateText();
            }
            else if (e.PropertyName == CustomLabel.MaxLinesProperty.PropertyName)
            {
                // The plain MaxLines is copied from the bindable value only after this event.
                _view.SetMaxLines((int)Element.GetValue(CustomLabel.MaxLinesProperty));
                // A different line limit can change the wrapped height, so the cached measurement
                // is dropped.
                _lastSizeRequest = null;
            }
        }

        /// <summary>
        /// Skips the native call when the color equals the last one applied; Default restores the
        /// view's captured color state list instead of setting a fixed color.
        /// </summary>
        private void UpdateColor()
        {
            var textColor = Element.TextColor;
            if (textColor == _lastUpdateColor)
            {
                return;
            }

            _lastUpdateColor = textColor;

            if (textColor == Xamarin.Forms.Color.Default)
            {
                _view.SetTextColor(_labelTextColorDefault);
            }
            else
            {
                _view.SetTextColor(textColor.ToAndroid());
            }
        }

        /// <summary>
        /// Typeface and size are each pushed only when they differ from the last values applied;
        /// the size is set in sp, so the system font scale still applies to it.
        /// </summary>
        private void UpdateFont()
        {
            Font font = Element.Font;
            Typeface newTypeface = font.ToTypeface();
            if (newTypeface != _lastTypeface)
            {
                _view.Typeface = newTypeface;
                _lastTypeface = newTypeface;
            }
            var newTextSize = font.ToScaledPixel();
            if (newTextSize != _lastTextSize)
            {
                _view.SetTextSize(ComplexUnitType.Sp, newTextSize);
                _lastTextSize = newTextSize;
            }
        }

        private void UpdateGravity()
        {
            Label label = Element;
            _view.Gravity = ToHorizontalGravityFlags(label.HorizontalTextAlignment) | ToVerticalGravityFlags(label.VerticalTextAlignment);
            _lastSizeRequest = null;
        }

        /// <summary>
        /// Center maps to CenterHorizontal and End to End; Start, and any other value, map to
        /// Start.
        /// </summary>
        private GravityFlags ToHorizontalGravityFlags(TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Center:
                    return GravityFlags.CenterHorizontal;

                case TextAlignment.End:
                    return GravityFlags.End;

                default:
                    return GravityFlags.Start;
            }
        }

        /// <summary>
        /// Vertically, Start maps to Top and End to Bottom; Center, and any other value, center
        /// vertically.
        /// </summary>
        private GravityFlags ToVerticalGravityFlags(TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Start:
                    return GravityFlags.Top;

                case TextAlignment.End:
                    return GravityFlags.Bottom;

                default:
                    return GravityFlags.CenterVertical;
            }
        }

        private void UpdateLineBreakMode()
        {
            // Example: with MaxLines 3, WordWrap first sets 100 lines and the check below brings
            // it back to 3, while NoWrap's single line stays because 1 is below 3.
            SetLineBreakMode(_view, Element.LineBreakMode);
            // The mode's line limit never lifts the label's own MaxLines.
            if (_view.MaxLines > FormsElement.MaxLines)
                _view.SetMaxLines(FormsElement.MaxLines);
            _lastSizeRequest = null;
        }

        /// <summary>
        /// NoWrap and head and middle truncation force a single line; both wrap modes allow up to
        /// 100 lines with no ellipsis, so CharacterWrap behaves like WordWrap here.
        /// </summary>
        private void SetLineBreakMode(TextView textView, LineBreakMode lineBreakMode)
        {
            switch (lineBreakMode)
            {
                case LineBreakMode.NoWrap:
                    textView.SetMaxLines(1);
                    textView.SetSingleLine(true);
                    textView.Ellipsize = null;
                    break;

                case LineBreakMode.WordWrap:
                    textView.Ellipsize = null;
                    textView.SetMaxLines(100);
                    textView.SetSingleLine(false);
                    break;

                case LineBreakMode.CharacterWrap:
                    textView.Ellipsize = null;
                    textView.SetMaxLines(100);
                    textView.SetSingleLine(false);
                    break;

                case LineBreakMode.HeadTruncation:
                    textView.SetMaxLines(1);
                    textView.SetSingleLine(true);
                    textView.Ellipsize = TextUtils.TruncateAt.Start;
                    break;

                // Only sets an end ellipsis and leaves the line limit and single-line state as
                // they were, so the text is cut at whatever line count is already allowed.
                case LineBreakMode.TailTruncation:
                    textView.Ellipsize = TextUtils.TruncateAt.End;
                    break;

                case LineBreakMode.MiddleTruncation:
                    textView.SetMaxLines(1);
                    textView.SetSingleLine(true);
                    textView.Ellipsize = TextUtils.TruncateAt.Middle;
                    break;
            }
        }

        /// <summary>
        /// FormattedText takes precedence over Text whenever it is set.
        /// </summary>
        private void UpdateText()
        {

            if (Element.FormattedText != null)
            {
                FormattedString newText = (Element.FormattedText ?? Element.Text);

                // The element's font and text color are passed as the base for the spans.
                _view.TextFormatted = newText.ToAttributed(Element.Font, Element.TextColor, _view);
                _wasFormatted = true;
            }
            else
            {
                // Coming back from formatted text, the view's color is reset and the last applied
                // color is forgotten, so UpdateColor below applies the element's color instead of
                // skipping it as unchanged.
                if (_wasFormatted)
                {
                    _view.SetTextColor(_labelTextColorDefault);
                    _lastUpdateColor = Xamarin.Forms.Color.Default;
                }
                _view.Text = Element.Text;

                UpdateColor();
                UpdateFont();
                _wasFormatted = false;
            }
            // Any text change can alter the measured size, so the cache is cleared on both paths.
            _lastSizeRequest = null;
        }
    }

    /// <summary>
    /// TextView that adds back height when line spacing is reduced, and can ignore a single
    /// Invalidate call on request.
    /// </summary>
    public class ReducedLineSpacingTextView : TextView
    {
        bool _skip;
        private bool mNegativeLineSpacing;

        public ReducedLineSpacingTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public ReducedLineSpacingTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ReducedLineSpacingTextView(Context context) : base(context)
        {
        }

        /// <summary>
        /// After normal measuring, and only when spacing is reduced, adds the font's natural
        /// spacing minus the current line height. Example: font spacing 40 px with multiplier 0.8
        /// gives a LineHeight of 32, so the measured height grows by 8 px.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            if (mNegativeLineSpacing)
            {
                var fontSpacing = Paint.GetFontMetricsInt(null);
                var difference = fontSpacing - this.LineHeight;

                SetMeasuredDimension(MeasuredWidth, MeasuredHeight + difference);
            }
        }

        public override void SetLineSpacing(float add, float mult)
        {
            // Reduced means a negative addition or a multiplier below 1; the flag is recomputed on
            // every call, so setting 1.0 again removes the height adjustment.
            mNegativeLineSpacing = (add < 0) || (mult < 1);

            base.SetLineSpacing(add, mult);
        }

        /// <summary>
        /// While the skip flag is set, this one call is dropped; every call clears the flag, so
        /// each SkipNextInvalidate drops at most one invalidation.
        /// </summary>
        public override void Invalidate()
        {
            if (!_skip)
                base.Invalidate();

            _skip = false;
        }

        public void SkipNextInvalidate()
        {
            _skip = true;
        }
    }

    /// <summary>
    /// Keeps LabelRenderer's update logic but swaps the TextView it created for a
    /// ReducedLineSpacingTextView, so the CustomLabel's line-height factor can shrink the spacing.
    /// </summary>
    public class CustomLabelRenderer : LabelRenderer
    {
        ReducedLineSpacingTextView textView;

        public CustomLabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> eventArgs)
        {
            base.OnElementChanged(eventArgs);

            // GetType().BaseType is the direct base of the runtime type; if no private instance
            // field named "_view" is found there, or it holds no TextView, the stock view is kept
            // unchanged.
            System.Reflection.FieldInfo viewField = this.GetType().BaseType.GetField("_view", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (viewField == null)
                return;

            TextView oldTextView = viewField.GetValue(this) as TextView;
            if (oldTextView == null)
                return;

            this.RemoveView(oldTextView);
            oldTextView.Dispose();

            this.textView = new ReducedLineSpacingTextView(base.Context);

            this.SetNativeControl(this.textView);

            // Writing the new view back into the base class's field makes LabelRenderer's own
            // update methods act on it, which the replayed events below depend on.
            viewField.SetValue(this, textView);
            // The label's text, font, alignment and line break mode go to the new view as they went
            // to the old one.
            base.OnElementPropertyChanged(this.Element, new PropertyChangedEventArgs(Label.TextProperty.PropertyName));
            base.OnElementPropertyChanged(this.Element, new PropertyChangedEventArgs(Label.HorizontalTextAlignmentProperty.PropertyName));
            base.OnElementPropertyChanged(this.Element, new PropertyChangedEventArgs(Label.LineBreakModeProperty.PropertyName));

            
            // Control is now the reduced-spacing view, so a LineHeightFactor below 1 also shrinks
            // its measured height.
            if (this.Control !=null)
            {
                this.Control.SetLineSpacing(0, (this.Element as CustomLabel).LineHeightFactor);
            }


        }
    }
}
