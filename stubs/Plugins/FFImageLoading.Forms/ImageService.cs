// Stand-in for FFImageLoading.ImageService and FFImageLoading.Work's ITransformation and
// TaskParameter: the loader that 002's PhotoView renderer asks for a picture by URL; the
// Android part (AsBitmapDrawableAsync) belongs to the Android stand-ins and reads Path. Also
// FFImageLoading's IsDataUrl string extension that 001's PhotoView uses.
namespace FFImageLoading
{
	public static class StringExtensions
	{
		public static bool IsDataUrl(this string url)
		{
			return url != null && url.StartsWith("data:", System.StringComparison.OrdinalIgnoreCase);
		}
	}

	public class ImageService
	{
		public static ImageService Instance { get; } = new ImageService();

		public Work.TaskParameter LoadUrl(string url)
		{
			return new Work.TaskParameter(url);
		}
	}
}

namespace FFImageLoading.Work
{
	/// <summary>A change applied to a loaded picture (e.g. a circle crop).</summary>
	public interface ITransformation
	{
	}

	/// <summary>One picture to load, named by its URL or file path.</summary>
	public class TaskParameter
	{
		public TaskParameter(string path)
		{
			Path = path;
		}

		public string Path { get; }
	}
}
