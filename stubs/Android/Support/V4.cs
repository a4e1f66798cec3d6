// Stand-in for the Android support library v4 (Android.Support.V4.*): ActivityCompat's permission
// calls, ContextCompat's resource lookups, DrawableCompat's tint, NotificationCompat's builder,
// NotificationManagerCompat (posted notifications kept and logged, cancelled; one on a channel the app has
// not made is dropped, as from Android 8), ViewPager (its adapter's pages within the offscreen
// limit of the current one, page-change listeners, a swipe taken only if the pager takes the touch)
// and SwipeRefreshLayout (refreshing state, Refresh event).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
	public static class ActivityCompat
	{
		/// <summary>True only after a request the user refused; the stand-in user grants every request.</summary>
		public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => false;

		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
	}

	public static class NotificationCompat
	{
		public class Style : Java.Lang.Object
		{
			internal string Text { get; set; }
		}

		public class BigTextStyle : Style
		{
			public BigTextStyle BigText(string cs)
			{
				Text = cs;
				return this;
			}
		}

		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification();

			public Builder(Context context, string channelId) { notification.ChannelId = channelId; }

			Builder Set(Action<Notification> set)
			{
				set(notification);
				return this;
			}

			public Builder SetSmallIcon(int icon) => Set(n => n.SmallIcon = icon);
			public Builder SetLargeIcon(Bitmap icon) => Set(n => n.LargeIcon = icon);
			public Builder SetAutoCancel(bool autoCancel) => Set(n => n.AutoCancel = autoCancel);
			public Builder SetContentIntent(PendingIntent intent) => Set(n => n.ContentIntent = intent);
			public Builder SetDeleteIntent(PendingIntent intent) => Set(n => n.DeleteIntent = intent);
			public Builder SetContentTitle(string title) => Set(n => n.Title = title);
			public Builder SetContentText(string text) => Set(n => n.Text = text);
			public Builder SetStyle(Style style) => Set(n => n.BigText = style?.Text);
			public Builder SetCustomContentView(Android.Widget.RemoteViews contentView) => Set(n => n.ContentView = contentView);

			public Notification Build() => notification;
		}
	}

	/// <summary>The device's notification shade: posted notifications by id.</summary>
	public sealed class NotificationManagerCompat
	{
		static readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification>();

		NotificationManagerCompat() { }

		public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

		/// <summary>What the shade shows now, by notification id.</summary>
		public static IReadOnlyDictionary<int, Notification> Active {
			get {
				lock (posted)
					return new Dictionary<int, Notification>(posted);
			}
		}

		public void Notify(int id, Notification notification)
		{
			if (new NotificationManager().GetNotificationChannel(notification.ChannelId) == null) {
				Console.WriteLine($"[Android] notification #{id} not posted: no channel \"{notification.ChannelId}\"");
				return;
			}
			lock (posted)
				posted[id] = notification;
			Console.WriteLine($"[Android] notification #{id} ({notification.ChannelId}): {notification.Title} — {notification.Text}");
		}

		public void Cancel(int id)
		{
			lock (posted)
				posted.Remove(id);
		}
	}
}

namespace Android.Support.V4.Content
{
	public static class ContextCompat
	{
		public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);

		public static int GetColor(Context context, int id) => context.Resources.GetColor(id);

		public static ColorStateList GetColorStateList(Context context, int id) => context.Resources.GetColorStateList(id);
	}
}

namespace Android.Support.V4.Graphics.Drawable
{
	public static class DrawableCompat
	{
		/// <summary>From API 23 a drawable takes a tint itself, so it is its own wrapper.</summary>
		public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;

		public static void SetTintList(Android.Graphics.Drawables.Drawable drawable, ColorStateList tint) => drawable.SetTintList(tint);
	}
}

namespace Android.Support.V4.View
{
	/// <summary>The source of a pager's pages: it makes the page at a position and takes it back.</summary>
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public const int PositionUnchanged = -1;
		public const int PositionNone = -2;

		internal event Action Changed;

		public abstract int Count { get; }

		public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

		public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);

		/// <summary>Where a page made before now is (PositionNone: gone).</summary>
		public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;

		public void NotifyDataSetChanged() => Changed?.Invoke();
	}

	[Register("android/support/v4/view/ViewPager")]
	public class ViewPager : ViewGroup
	{
		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
		Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object>();
		PagerAdapter adapter;
		int currentItem;
		int offscreenPageLimit = 1;

		public ViewPager(Context context) : base(context) { }

		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

		protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		/// <summary>The pages; the old adapter's are taken back.</summary>
		public PagerAdapter Adapter {
			get => adapter;
			set {
				if (adapter != null) {
					adapter.Changed -= DataSetChanged;
					foreach (var item in items)
						adapter.DestroyItem(this, item.Key, item.Value);
					items.Clear();
				}
				adapter = value;
				if (adapter != null)
					adapter.Changed += DataSetChanged;
				Populate();
			}
		}

		public int OffscreenPageLimit {
			get => offscreenPageLimit;
			set {
				offscreenPageLimit = Math.Max(value, 1);
				Populate();
			}
		}

		/// <summary>The page shown; a change is told to the page-change listeners.</summary>
		public int CurrentItem {
			get => currentItem;
			set {
				if (value == currentItem)
					return;
				currentItem = value;
				Populate();
				foreach (var l in listeners.ToArray())
					l.OnPageSelected(value);
			}
		}

		/// <summary>The pages made are those within the offscreen limit of the current one; the others are taken back.</summary>
		void Populate()
		{
			if (adapter == null)
				return;
			long first = Math.Max(0L, (long)currentItem - offscreenPageLimit), last = Math.Min(adapter.Count - 1L, (long)currentItem + offscreenPageLimit);
			foreach (var item in items.Where(i => i.Key < first || i.Key > last).ToList()) {
				items.Remove(item.Key);
				adapter.DestroyItem(this, item.Key, item.Value);
			}
			for (long position = first; position <= last; position++)
				if (!items.ContainsKey((int)position))
					items[(int)position] = adapter.InstantiateItem(this, (int)position);
		}

		/// <summary>The pages made move to where the adapter now has them; those it no longer has are taken back.</summary>
		void DataSetChanged()
		{
			var moved = new Dictionary<int, Java.Lang.Object>();
			foreach (var item in items) {
				int position = adapter.GetItemPosition(item.Value);
				if (position == PagerAdapter.PositionNone)
					adapter.DestroyItem(this, item.Key, item.Value);
				else
					moved[position == PagerAdapter.PositionUnchanged ? item.Key : position] = item.Value;
			}
			items = moved;
			Populate();
		}

		public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);

		public void RemoveOnPageChangeListener(IOnPageChangeListener listener) => listeners.Remove(listener);

		public void ClearOnPageChangeListeners() => listeners.Clear();

		public override bool OnTouchEvent(MotionEvent ev) => true;

		public override bool OnInterceptTouchEvent(MotionEvent ev) => true;

		/// <summary>The user's swipe to the next (1) or previous (-1) page: it turns the page only if the pager takes the touch.</summary>
		public void Swipe(int direction)
		{
			var touch = new MotionEvent();
			if (adapter != null && OnInterceptTouchEvent(touch) && OnTouchEvent(touch))
				CurrentItem = Math.Clamp(currentItem + direction, 0, adapter.Count - 1);
		}

		[Register("android/support/v4/view/ViewPager$OnPageChangeListener", "", "")]
		public interface IOnPageChangeListener : IJavaObject
		{
			void OnPageSelected(int position);
		}
	}
}

namespace Android.Support.V4.Widget
{
	[Register("android/support/v4/widget/SwipeRefreshLayout")]
	public class SwipeRefreshLayout : ViewGroup
	{
		public SwipeRefreshLayout(Context context) : base(context) { }

		public bool Refreshing { get; set; }

		public event EventHandler Refresh;

		/// <summary>The user's pull: the spinner shows and Refresh is raised.</summary>
		public void PullToRefresh()
		{
			Refreshing = true;
			Refresh?.Invoke(this, EventArgs.Empty);
		}
	}
}
