// Stand-in for FFImageLoading.Forms.CachedImage: a Xamarin.Forms Image that also keeps the
// loading options 001 sets (downsampling, placeholders, cache duration, transformations).
using System;
using System.Collections.Generic;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
	/// <summary>
	/// This stub derives from Xamarin.Forms Image and only stores these options; nothing in it
	/// reads them. FFImageLoading's own CachedImage derives from View and applies them when it
	/// loads the picture.
	/// </summary>
	public class CachedImage : Image
	{
		public static readonly BindableProperty DownsampleHeightProperty = BindableProperty.Create(nameof(DownsampleHeight), typeof(double), typeof(CachedImage), 0d);
		public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);
		public static readonly BindableProperty LoadingPlaceholderProperty = BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage), null);
		public static readonly BindableProperty ErrorPlaceholderProperty = BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage), null);
		public static readonly BindableProperty CacheDurationProperty = BindableProperty.Create(nameof(CacheDuration), typeof(TimeSpan?), typeof(CachedImage), null);
		public static readonly BindableProperty TransformationsProperty = BindableProperty.Create(nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage), null,
			defaultValueCreator: b => new List<ITransformation>());

		/// <summary>Height in device units the picture is decoded at (0: full size).</summary>
		public double DownsampleHeight
		{
			get { return (double)GetValue(DownsampleHeightProperty); }
			set { SetValue(DownsampleHeightProperty, value); }
		}

		public bool DownsampleToViewSize
		{
			get { return (bool)GetValue(DownsampleToViewSizeProperty); }
			set { SetValue(DownsampleToViewSizeProperty, value); }
		}

		[TypeConverter(typeof(ImageSourceConverter))]
		public ImageSource LoadingPlaceholder
		{
			get { return (ImageSource)GetValue(LoadingPlaceholderProperty); }
			set { SetValue(LoadingPlaceholderProperty, value); }
		}

		[TypeConverter(typeof(ImageSourceConverter))]
		public ImageSource ErrorPlaceholder
		{
			get { return (ImageSource)GetValue(ErrorPlaceholderProperty); }
			set { SetValue(ErrorPlaceholderProperty, value); }
		}

		public TimeSpan? CacheDuration
		{
			get { return (TimeSpan?)GetValue(CacheDurationProperty); }
			set { SetValue(CacheDurationProperty, value); }
		}

		/// <summary>Applied in order to the loaded picture.</summary>
		public List<ITransformation> Transformations
		{
			get { return (List<ITransformation>)GetValue(TransformationsProperty); }
			set { SetValue(TransformationsProperty, value); }
		}
	}
}
