// Stand-in for the Android support library v7 (Android.Support.V7.*): AppCompatActivity, the
// Toolbar (its title and logo become its child views as on Android, laid out after its start
// inset; navigation icon and click listener kept), ActionMenuView, ActionMenuItemView and
// AppCompatTextView.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AView = Android.Views.View;

namespace Android.Support.V7.App
{
	[Register("android/support/v7/app/AppCompatActivity")]
	public class AppCompatActivity : Android.App.Activity
	{
	}
}

namespace Android.Support.V7.Widget
{
	[Register("android/support/v7/widget/Toolbar")]
	public class Toolbar : ViewGroup
	{
		TextView title;
		ImageView logo;
		AView.IOnClickListener navigationListener;

		public Toolbar(Context context) : base(context) { }

		/// <summary>The title, shown by a text view the toolbar adds the first time one is set.</summary>
		public string Title {
			get => title?.Text;
			set {
				if (title == null)
					AddView(title = new AppCompatTextView(Context));
				title.Text = value;
			}
		}

		/// <summary>The logo, shown by an image view the toolbar adds the first time one is set.</summary>
		public Drawable Logo {
			get => logo?.Drawable;
			set {
				if (logo == null)
					AddView(logo = new AppCompatImageView(Context), 0);
				logo.SetImageDrawable(value);
			}
		}

		public Drawable NavigationIcon { get; set; }

		public void SetNavigationOnClickListener(AView.IOnClickListener listener) => navigationListener = listener;

		/// <summary>A tap on the navigation button.</summary>
		public void PerformNavigationClick() => navigationListener?.OnClick(this);

		/// <summary>The title and logo wrap their content within the bar.</summary>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
			for (int i = 0; i < ChildCount; i++)
				GetChildAt(i).Measure(MeasureSpec.MakeMeasureSpec(MeasuredWidth, MeasureSpecMode.AtMost), MeasureSpec.MakeMeasureSpec(MeasuredHeight, MeasureSpecMode.AtMost));
		}

		/// <summary>As Android's toolbar: after the start inset (16dp), the logo then the title side by side, each centred vertically.</summary>
		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			int x = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 16, Resources.DisplayMetrics);
			for (int i = 0; i < ChildCount; i++) {
				var child = GetChildAt(i);
				if (child.Visibility == ViewStates.Gone)
					continue;
				int top = (b - t - child.MeasuredHeight) / 2;
				child.Layout(x, top, x + child.MeasuredWidth, top + child.MeasuredHeight);
				x += child.MeasuredWidth;
			}
		}
	}

	[Register("android/support/v7/widget/ActionMenuView")]
	public class ActionMenuView : LinearLayout
	{
		public ActionMenuView(Context context) : base(context) { }
	}

	[Register("android/support/v7/widget/AppCompatTextView")]
	public class AppCompatTextView : TextView
	{
		public AppCompatTextView(Context context) : base(context) { }
	}

	[Register("android/support/v7/widget/AppCompatImageView")]
	public class AppCompatImageView : ImageView
	{
		public AppCompatImageView(Context context) : base(context) { }
	}
}

namespace Android.Support.V7.View.Menu
{
	[Register("android/support/v7/view/menu/ActionMenuItemView")]
	public class ActionMenuItemView : Android.Support.V7.Widget.AppCompatTextView
	{
		public ActionMenuItemView(Context context) : base(context) { }
	}
}
