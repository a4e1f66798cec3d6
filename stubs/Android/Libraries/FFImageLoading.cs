// Stand-in for FFImageLoading's Android part: CachedImageRenderer.Init, the bitmap drawable the
// loader hands out (it knows whether it is still displayed), and AsBitmapDrawableAsync, which
// fetches the image a TaskParameter names (its Path: a URL or a file).
using System.Threading.Tasks;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using FFImageLoading.Drawables;
using FFImageLoading.Work;

namespace FFImageLoading.Forms.Platform
{
	public class CachedImageRenderer
	{
		/// <summary>Sets the library up for the app: the stand-in has nothing to prepare (renderers come from the registrar).</summary>
		public static void Init(bool? enableFastRenderer) { }
	}
}

namespace FFImageLoading.Drawables
{
	public class SelfDisposingBitmapDrawable : BitmapDrawable
	{
		public SelfDisposingBitmapDrawable(Resources res, Bitmap bitmap) : base(res, bitmap) { }

		public bool IsDisplayed { get; private set; } = true;

		public void SetNoLongerDisplayed() => IsDisplayed = false;
	}
}

namespace FFImageLoading
{
	public static class TaskParameterPlatformExtensions
	{
		public static async Task<SelfDisposingBitmapDrawable> AsBitmapDrawableAsync(this TaskParameter parameters)
			=> new SelfDisposingBitmapDrawable(Resources.App, new Bitmap(await ImageDownload.Get(parameters.Path), parameters.Path));
	}
}
