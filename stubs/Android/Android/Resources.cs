// Stand-in for the Android resource system: the app's Resources (strings, colours, dimensions,
// drawables, colour state lists from Resources/ shipped beside the app as in the APK), its assets
// (Assets/), the device's display metrics (a 1080×1920 phone at density 3), TypedValue, and the
// framework constants the app names (android.R.attr, Manifest.permission).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	/// <summary>The app's resources: ids of the app's generated Resource class, files under Resources/ next to the app.</summary>
	[Register("android/content/res/Resources")]
	public class Resources : Java.Lang.Object
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		static readonly Regex reference = new Regex(@"^@\+?(?:(\w+):)?(\w+)/(\w+)$");
		static Dictionary<int, (string Kind, string Name)> names;
		static Dictionary<string, string> values;

		internal static Resources App { get; } = new Resources();

		public static Resources System => App;

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

		internal static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>Every const of the nested classes of the app's Resource class (Layout, Id, Drawable…).</summary>
		static Dictionary<int, (string Kind, string Name)> Names {
			get {
				if (names != null)
					return names;
				var map = new Dictionary<int, (string, string)>();
				foreach (var a in Java.Interop.Jvm.Assemblies.Where(a => a.GetName().Name != "Mono.Android")) {
					foreach (var t in SafeTypes(a).Where(t => t.Name == "Resource" && !t.IsNested)) {
						foreach (var kind in t.GetNestedTypes())
							foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)))
								map[(int)f.GetRawConstantValue()] = (kind.Name, f.Name);
					}
				}
				return names = map;
			}
		}

		static IEnumerable<Type> SafeTypes(Assembly a)
		{
			try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
		}

		/// <summary>Resource.Kind.Name of an id, or NotFoundException as Android gives.</summary>
		internal static (string Kind, string Name) NameOf(int id)
			=> Names.TryGetValue(id, out var n) ? n : throw new NotFoundException($"Resource ID #0x{id:x}");

		internal static int IdOf(string kind, string name)
			=> Names.FirstOrDefault(e => e.Value.Kind == kind && e.Value.Name == name).Key;

		/// <summary>The file of a file resource (layout, drawable, colour list), e.g. Resources/layout/Toolbar.xml.</summary>
		internal static string FileOf(int id)
		{
			var (kind, name) = NameOf(id);
			string folder = kind == "Layout" ? "layout" : kind == "Drawable" ? "drawable" : kind == "Color" ? "color" : kind.ToLowerInvariant();
			var dir = Path.Combine(Folder, folder);
			return Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
		}

		/// <summary>A value from Resources/values (e.g. "color/white" → "#FFFFFFFF"), references followed.</summary>
		internal static string Value(string kind, string name)
		{
			if (values == null) {
				var map = new Dictionary<string, string>();
				var dir = Path.Combine(Folder, "values");
				foreach (var file in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.xml") : new string[0])
					foreach (var e in XDocument.Load(file).Root.Elements())
						map[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e.Value;
				values = map;
			}
			if (!values.TryGetValue(kind + "/" + name, out var value))
				throw new NotFoundException($"Resource {kind}/{name}");
			return Resolve(value);
		}

		/// <summary>Follows "@kind/name" to the value; a framework reference (@android:…) gives null; a theme
		/// attribute (?android:attr/…) gives the Material theme's value.</summary>
		internal static string Resolve(string value)
		{
			if (value == "?android:attr/actionBarSize")
				return "56dp";
			var m = reference.Match(value ?? "");
			if (!m.Success)
				return value;
			return m.Groups[1].Success ? null : Value(m.Groups[2].Value, m.Groups[3].Value);
		}

		/// <summary>The app's id for "@+id/name" or "@drawable/name" (0 for framework ones).</summary>
		internal static int IdOfReference(string value)
		{
			var m = reference.Match(value ?? "");
			if (!m.Success || m.Groups[1].Success)
				return 0;
			string kind = m.Groups[2].Value;
			return IdOf(kind == "dimen" ? "Dimension" : char.ToUpperInvariant(kind[0]) + kind.Substring(1), m.Groups[3].Value);
		}

		internal static int ParseColor(string text)
		{
			text = text.TrimStart('#');
			uint argb = uint.Parse(text, NumberStyles.HexNumber);
			return (int)(text.Length <= 6 ? 0xFF000000 | argb : argb);
		}

		/// <summary>A dimension ("8dp", "14sp", "3px") in pixels on this device.</summary>
		internal float ParseDimension(string text)
		{
			var m = Regex.Match(text, @"^(-?[\d.]+)(dp|dip|sp|px)$");
			if (!m.Success)
				throw new FormatException($"Not a dimension: {text}");
			var unit = m.Groups[2].Value == "px" ? ComplexUnitType.Px : m.Groups[2].Value == "sp" ? ComplexUnitType.Sp : ComplexUnitType.Dip;
			return TypedValue.ApplyDimension(unit, float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), DisplayMetrics);
		}

		public string GetString(int id) => Value("string", NameOf(id).Name);

		public Color GetColor(int id) => new Color(ParseColor(Value("color", NameOf(id).Name)));

		public float GetDimension(int id) => ParseDimension(Value("dimen", NameOf(id).Name));

		public Drawable GetDrawable(int id)
		{
			var (kind, name) = NameOf(id);
			if (kind == "Color" && FileOf(id) == null)
				return new ColorDrawable(GetColor(id));
			return new Drawable(name);
		}

		/// <summary>A colour resource as a state list: a selector file under color/, or one plain colour.</summary>
		public ColorStateList GetColorStateList(int id)
		{
			var file = FileOf(id);
			if (file == null)
				return ColorStateList.ValueOf(GetColor(id));
			var items = XDocument.Load(file).Root.Elements("item").ToList();
			var states = items.Select(i => i.Attributes().Where(a => a.Name.LocalName.StartsWith("state_"))
				.Select(a => (a.Value == "true" ? 1 : -1) * Resource.Attribute.IdOf(a.Name.LocalName)).ToArray()).ToArray();
			var colors = items.Select(i => ParseColor(Resolve((string)i.Attribute(AndroidNs + "color")))).ToArray();
			return new ColorStateList(states, colors);
		}

		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message) { }
		}
	}

	/// <summary>The app's assets: the files under Assets/ next to the app.</summary>
	[Register("android/content/res/AssetManager")]
	public sealed class AssetManager : Java.Lang.Object
	{
		internal static AssetManager App { get; } = new AssetManager();

		/// <summary>An asset's stream; FileNotFoundException when there is none, as on Android.</summary>
		public Stream Open(string fileName)
		{
			var path = Path.Combine(AppContext.BaseDirectory, "Assets", fileName);
			if (!File.Exists(path))
				throw new FileNotFoundException(fileName);
			return File.OpenRead(path);
		}
	}

	/// <summary>Colours by view state: the first entry whose states all hold wins.</summary>
	[Register("android/content/res/ColorStateList")]
	public class ColorStateList : Java.Lang.Object
	{
		readonly int[][] states;
		readonly int[] colors;

		public ColorStateList(int[][] states, int[] colors)
		{
			this.states = states;
			this.colors = colors;
		}

		public static ColorStateList ValueOf(Color color) => new ColorStateList(new[] { new int[0] }, new int[] { color });

		public int DefaultColor => GetColorForState(new int[0], colors.Length > 0 ? colors[colors.Length - 1] : 0);

		public int GetColorForState(int[] stateSet, int defaultColor)
		{
			for (int i = 0; i < states.Length; i++)
				if (states[i].All(s => s > 0 ? stateSet.Contains(s) : !stateSet.Contains(-s)))
					return colors[i];
			return defaultColor;
		}
	}
}

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject
	{
	}

	/// <summary>The stand-in device's screen: 1080×1920 pixels at density 3 (xxhdpi).</summary>
	[Register("android/util/DisplayMetrics")]
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Density { get; set; } = 3f;
		public float ScaledDensity { get; set; } = 3f;
	}

	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
	}

	public static class TypedValue
	{
		public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Px: return value;
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			default: throw new ArgumentOutOfRangeException(nameof(unit));
			}
		}
	}
}

namespace Android
{
	/// <summary>android.R: the framework attribute ids the app names.</summary>
	public static class Resource
	{
		public static class Attribute
		{
			public const int StateEnabled = 16842910;
			public const int StatePressed = 16842919;
			public const int StateActive = 16843518;

			/// <summary>The id of a state attribute as a colour list file names it (state_pressed → StatePressed).</summary>
			internal static int IdOf(string name)
			{
				var field = typeof(Attribute).GetField(string.Concat(name.Split('_').Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1))));
				return field != null ? (int)field.GetRawConstantValue() : throw new NotSupportedException($"State attribute android:{name}");
			}
		}
	}

	public static class Manifest
	{
		public static class Permission
		{
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}
