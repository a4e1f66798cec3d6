// Stand-in for the PhotoView library (uk.co.senab.photoview): an image view that can be zoomed;
// each change of scale is told to the scale-change listener with its factor.
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace UK.CO.Senab.Photoview
{
	public class PhotoView : ImageView
	{
		PhotoViewAttacher.IOnScaleChangeListener listener;

		public PhotoView(Context context) : base(context) { }

		public float Scale { get; private set; } = 1f;

		public void SetOnScaleChangeListener(PhotoViewAttacher.IOnScaleChangeListener onScaleChangeListener) => listener = onScaleChangeListener;

		/// <summary>Zooms to the scale around the view's centre (as a pinch would).</summary>
		public void SetScale(float scale)
		{
			float factor = scale / Scale;
			Scale = scale;
			listener?.OnScaleChange(factor, Width / 2f, Height / 2f);
		}
	}

	public class PhotoViewAttacher : Java.Lang.Object
	{
		public interface IOnScaleChangeListener : IJavaObject
		{
			void OnScaleChange(float scaleFactor, float focusX, float focusY);
		}
	}
}
