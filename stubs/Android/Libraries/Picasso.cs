// Stand-in for Square's Picasso image loader: Load(url).Placeholder(id).Error(id).Into(view) shows
// the placeholder, fetches the image (HTTP(S) or a file) and sets it on the view on the main loop,
// or the error image; a newer request for the same view replaces an older one, and
// CancelRequest(view) drops it.
using System;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;

namespace Square.Picasso
{
	public class Picasso : Java.Lang.Object
	{
		static readonly Picasso instance = new Picasso();
		internal static readonly ConditionalWeakTable<ImageView, RequestCreator> Targets = new ConditionalWeakTable<ImageView, RequestCreator>();

		public static Picasso With(Context context) => instance;

		public RequestCreator Load(string path)
		{
			if (string.IsNullOrWhiteSpace(path))
				throw new ArgumentException("Path must not be empty.");
			return new RequestCreator(path);
		}

		/// <summary>Drops the view's request still running, whose image then never reaches the view.</summary>
		public void CancelRequest(ImageView view) => Targets.Remove(view);
	}

	public class RequestCreator : Java.Lang.Object
	{
		readonly string path;
		int placeholder;
		int error;

		internal RequestCreator(string path) { this.path = path; }

		public RequestCreator Placeholder(int placeholderResId)
		{
			placeholder = placeholderResId;
			return this;
		}

		public RequestCreator Error(int errorResId)
		{
			error = errorResId;
			return this;
		}

		public void Into(ImageView target)
		{
			Picasso.Targets.AddOrUpdate(target, this);
			if (placeholder != 0)
				target.SetImageResource(placeholder);
			ImageDownload.Get(path).ContinueWith(t => MainLoop.Post(() => {
				if (!Picasso.Targets.TryGetValue(target, out var current) || current != this)
					return;
				if (t.IsCompletedSuccessfully)
					target.SetImageBitmap(new Bitmap(t.Result, path));
				else if (error != 0)
					target.SetImageResource(error);
			}));
		}
	}
}
