// Stand-in for Android.Graphics: colours, typefaces (font files read from the app's assets),
// bitmaps (the encoded bytes, never decoded into pixels; fetched by URL for the image loaders), paints with font metrics, and drawables
// that keep where they come from. Nothing draws.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
	/// <summary>An ARGB colour, usable where Android takes a colour int.</summary>
	public struct Color
	{
		readonly int argb;

		public Color(int argb) { this.argb = argb; }

		public static Color White => new Color(-1);

		public static Color Black => new Color(unchecked((int)0xFF000000));

		public static Color Argb(int alpha, int red, int green, int blue) => new Color(alpha << 24 | red << 16 | green << 8 | blue);

		/// <summary>"#RRGGBB" or "#AARRGGBB"; IllegalArgumentException for anything else.</summary>
		public static Color ParseColor(string colorString)
		{
			if (colorString == null || !System.Text.RegularExpressions.Regex.IsMatch(colorString, "^#([0-9a-fA-F]{6}|[0-9a-fA-F]{8})$"))
				throw new ArgumentException("Unknown color");
			return new Color(Resources.ParseColor(colorString));
		}

		public int ToArgb() => argb;

		public static implicit operator int(Color color) => color.argb;

		public override string ToString() => "#" + ((uint)argb).ToString("X8");
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	/// <summary>A font: a family by name, or a font file from the app's assets.</summary>
	[Register("android/graphics/Typeface")]
	public class Typeface : Java.Lang.Object
	{
		static readonly Dictionary<string, Typeface> assets = new Dictionary<string, Typeface>();
		readonly string source;

		Typeface(string source, TypefaceStyle style)
		{
			this.source = source;
			Style = style;
		}

		public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);

		public TypefaceStyle Style { get; }

		public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName ?? "sans-serif", style);

		/// <summary>Reads the font file from the assets; a missing one, or one that is no TrueType/OpenType font, fails as on Android.</summary>
		public static Typeface CreateFromAsset(AssetManager mgr, string path)
		{
			lock (assets) {
				if (assets.TryGetValue(path, out var typeface))
					return typeface;
				var magic = new byte[4];
				try {
					using (var stream = mgr.Open(path))
						stream.ReadAtLeast(magic, 4, false);
				} catch (FileNotFoundException) {
					throw new Java.Lang.RuntimeException("Font asset not found " + path);
				}
				string tag = System.Text.Encoding.ASCII.GetString(magic);
				if (tag != "\0\u0001\0\0" && tag != "OTTO" && tag != "true" && tag != "ttcf")
					throw new Java.Lang.RuntimeException("native typeface cannot be made");
				return assets[path] = new Typeface("asset:" + path, TypefaceStyle.Normal);
			}
		}

		public override string ToString() => source;
	}

	/// <summary>An image as its encoded bytes (PNG, JPEG…) and where they came from.</summary>
	[Register("android/graphics/Bitmap")]
	public sealed class Bitmap : Java.Lang.Object
	{
		internal Bitmap(byte[] data, string source)
		{
			Data = data;
			this.source = source;
		}

		readonly string source;

		internal byte[] Data { get; }

		public int ByteCount => Data.Length;

		public override string ToString() => source;
	}

	/// <summary>Fetches an image's bytes: over HTTP(S) (through the process's proxy of the moment) or from a file.</summary>
	internal static class ImageDownload
	{
		public static async Task<byte[]> Get(string uri)
		{
			if (Uri.TryCreate(uri, UriKind.Absolute, out var u) && (u.Scheme == "http" || u.Scheme == "https")) {
				using var http = new HttpClient();
				return await http.GetByteArrayAsync(u);
			}
			return await File.ReadAllBytesAsync(u?.IsFile == true ? u.LocalPath : uri);
		}
	}

	public static class BitmapFactory
	{
		/// <summary>A bitmap resource's image; null where the resource is no bitmap (an XML drawable), as Android gives.</summary>
		public static Bitmap DecodeResource(Resources res, int id)
		{
			var file = Resources.FileOf(id);
			return file == null || file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? null : new Bitmap(File.ReadAllBytes(file), "drawable/" + Resources.NameOf(id).Name);
		}
	}

	[Register("android/graphics/Paint")]
	public class Paint : Java.Lang.Object
	{
		/// <summary>Line height of the default font, in text sizes.</summary>
		internal const float FontSpacing = 1.17f;

		public float TextSize { get; set; } = 14 * 3f;

		/// <summary>Average advance of a glyph of the default font, in text sizes.</summary>
		internal const float Advance = 0.5f;

		/// <summary>The recommended line spacing in pixels.</summary>
		public int GetFontMetricsInt(FontMetricsInt fmi) => (int)Math.Round(TextSize * FontSpacing);

		/// <summary>The width of the text on one line, in pixels.</summary>
		internal float MeasureText(string text) => text.Length * TextSize * Advance;

		public class FontMetricsInt : Java.Lang.Object
		{
		}
	}
}

namespace Android.Text
{
	public class TextPaint : Android.Graphics.Paint
	{
	}
}

namespace Android.Graphics.Drawables
{
	/// <summary>Something drawable: a drawable resource, a colour or a bitmap; it keeps its tint.</summary>
	[Register("android/graphics/drawable/Drawable")]
	public class Drawable : Java.Lang.Object
	{
		readonly string source;

		protected Drawable() { }

		internal Drawable(string name) { source = "drawable/" + name; }

		public ColorStateList TintList { get; private set; }

		public virtual void SetTintList(ColorStateList tint) => TintList = tint;

		public override string ToString() => source ?? base.ToString();
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color) { Color = color; }

		public Color Color { get; }

		public override string ToString() => Color.ToString();
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Resources res, Bitmap bitmap) { Bitmap = bitmap; }

		public Bitmap Bitmap { get; }

		public override string ToString() => Bitmap?.ToString() ?? base.ToString();
	}
}
