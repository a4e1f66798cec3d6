// Stand-in for the BottomNavigationBar library: a bar (56dp high) whose items container holds one
// tab view per item (icon and title views); a tap on a tab tells the listener the tab was selected,
// or reselected when it already was.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Widget;
using BottomNavigationBar.Listeners;

namespace BottomNavigationBar.Listeners
{
	public interface IOnTabClickListener : IJavaObject
	{
		void OnTabSelected(int position);

		void OnTabReSelected(int position);
	}
}

namespace BottomNavigationBar
{
	public class BottomBarTab : Java.Lang.Object
	{
		public BottomBarTab(Drawable icon, string title)
		{
			Icon = icon;
			Title = title;
		}

		public Drawable Icon { get; }

		public string Title { get; }
	}

	public class BottomBar : FrameLayout
	{
		IOnTabClickListener listener;

		public BottomBar(Context context) : base(context)
		{
			ItemContainer = new LinearLayout(context);
			AddView(ItemContainer);
		}

		public LinearLayout ItemContainer { get; }

		/// <summary>The library's bar is 56dp high.</summary>
		internal override (int Width, int Height) ContentSize(int widthMeasureSpec, int heightMeasureSpec)
			=> (base.ContentSize(widthMeasureSpec, heightMeasureSpec).Width, (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 56, Resources.DisplayMetrics));

		public int CurrentTabPosition { get; private set; }

		public Color ActiveTabColor { get; private set; }

		public void SetOnTabClickListener(IOnTabClickListener listener) => this.listener = listener;

		/// <summary>Layout options of the real bar (fixed tabs, no offsets for status/navigation bars or tablets): nothing draws here.</summary>
		public void UseFixedMode() { }

		public void NoTopOffset() { }

		public void NoNavBarGoodness() { }

		public void NoTabletGoodness() { }

		public void SetActiveTabColor(Color activeTabColor) => ActiveTabColor = activeTabColor;

		/// <summary>One tab view (icon over title) per item; the first is the current tab.</summary>
		public void SetItems(params BottomBarTab[] bottomBarItems)
		{
			ItemContainer.RemoveAllViews();
			for (int i = 0; i < bottomBarItems.Length; i++) {
				var tab = new LinearLayout(Context) { Orientation = Orientation.Vertical };
				var icon = new ImageView(Context);
				icon.SetImageDrawable(bottomBarItems[i].Icon);
				tab.AddView(icon);
				tab.AddView(new AppCompatTextView(Context) { Text = bottomBarItems[i].Title });
				int position = i;
				tab.Click += (s, e) => SelectTabAtPosition(position, true);
				ItemContainer.AddView(tab);
			}
			CurrentTabPosition = 0;
		}

		public void SelectTabAtPosition(int position, bool animate)
		{
			if (position == CurrentTabPosition) {
				listener?.OnTabReSelected(position);
				return;
			}
			CurrentTabPosition = position;
			listener?.OnTabSelected(position);
		}
	}
}
