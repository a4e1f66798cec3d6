// Stand-in for FFImageLoading.Forms' DataUrlImageSource and EmbeddedResourceImageSource: image
// sources that keep a data: URL or a resource:// address.
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
	public class DataUrlImageSource : ImageSource
	{
		public DataUrlImageSource(string dataUrl)
		{
			DataUrl = dataUrl;
		}

		public string DataUrl { get; }

		public override bool IsEmpty => string.IsNullOrEmpty(DataUrl);
	}

	public class EmbeddedResourceImageSource : ImageSource
	{
		public EmbeddedResourceImageSource(Uri uri)
		{
			Uri = uri;
		}

		public Uri Uri { get; }

		public override bool IsEmpty => Uri == null;
	}
}
