// Stand-in for Xamarin.Forms.Platform.Android's extension methods and ResourceManager: dp to
// pixels and back, Forms colours to Android ones, Forms fonts to typefaces (font files from the
// assets) and scaled sizes, formatted strings to spannable text, removing a view from its parent,
// and drawables by file name (the app's drawable resources).
using System.IO;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views;
using Android.Widget;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
	public static class ContextExtensions
	{
		public static float ToPixels(this Context self, double dp) => (float)(dp * self.Resources.DisplayMetrics.Density);

		public static double FromPixels(this Context self, double pixels) => pixels / self.Resources.DisplayMetrics.Density;
	}

	public static class ColorExtensions
	{
		public static AColor ToAndroid(this Color self)
			=> AColor.Argb((int)(self.A * 255), (int)(self.R * 255), (int)(self.G * 255), (int)(self.B * 255));
	}

	public static class FontExtensions
	{
		/// <summary>A family naming a font file ("file.ttf#Name") loads it from the assets (as given, else under fonts/); others by family name.</summary>
		public static Typeface ToTypeface(this Font self)
		{
			var style = (self.FontAttributes.HasFlag(FontAttributes.Bold) ? TypefaceStyle.Bold : 0) | (self.FontAttributes.HasFlag(FontAttributes.Italic) ? TypefaceStyle.Italic : 0);
			string family = self.FontFamily;
			if (string.IsNullOrEmpty(family))
				return style == TypefaceStyle.Normal ? Typeface.Default : Typeface.Create(null, style);
			string file = family.Split('#')[0];
			if (Path.HasExtension(file)) {
				var assets = global::Android.App.Application.Context.Assets;
				try {
					return Typeface.CreateFromAsset(assets, file);
				} catch (Java.Lang.RuntimeException) when (!file.StartsWith("fonts/")) {
					return Typeface.CreateFromAsset(assets, "fonts/" + file);
				}
			}
			return Typeface.Create(family, style);
		}

		/// <summary>The font size in sp.</summary>
		public static float ToScaledPixel(this Font self) => (float)(self.FontSize > 0 ? self.FontSize : Device.GetNamedSize(NamedSize.Default, typeof(Label)));
	}

	public static class FormattedStringExtensions
	{
		public static SpannableString ToAttributed(this FormattedString formattedString, Font defaultFont, Color defaultForegroundColor, TextView view)
			=> new SpannableString(formattedString?.ToString());
	}

	public static class ViewExtensions
	{
		public static void RemoveFromParent(this AView view) => (view?.Parent as ViewGroup)?.RemoveView(view);
	}

	public static class ResourceManager
	{
		/// <summary>The app's drawable named by a file name ("logo.png" → Resource.Drawable.logo); null if there is none.</summary>
		public static Drawable GetDrawable(this Resources resource, string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			int id = Resources.IdOfReference("@drawable/" + Path.GetFileNameWithoutExtension(name));
			return id == 0 ? null : resource.GetDrawable(id);
		}
	}
}
