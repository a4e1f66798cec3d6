// Stand-in for FFImageLoading.Forms.ImageSourceConverter: turns a XAML/code string into the
// matching image source (data URL, embedded resource, web address or file).
using System;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
	public class ImageSourceConverter : TypeConverter
	{
		public override object ConvertFromInvariantString(string value)
		{
			if (string.IsNullOrWhiteSpace(value))
				return null;
			if (value.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
				return new DataUrlImageSource(value);
			if (Uri.TryCreate(value, UriKind.Absolute, out var uri))
			{
				if (uri.Scheme == "resource")
					return new EmbeddedResourceImageSource(uri);
				if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
					return ImageSource.FromUri(uri);
				if (uri.IsFile)
					return ImageSource.FromFile(uri.LocalPath);
			}
			return ImageSource.FromFile(value);
		}
	}
}
