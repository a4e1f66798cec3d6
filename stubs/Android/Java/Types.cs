// Stand-in for the java.lang and java.util classes that the app's Android code names besides
// Object and Throwable: Runnable, CharSequence, Enum, Class, String.format, StringBuilder,
// Integer, NumberFormatException, RuntimeException, Math and Calendar.
using System;
using System.Text.RegularExpressions;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register("java/lang/Runnable", "", "")]
	public interface IRunnable : IJavaObject
	{
		void Run();
	}

	[Register("java/lang/CharSequence", "", "")]
	public interface ICharSequence : IJavaObject
	{
	}

	[Register("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}

	/// <summary>A java.lang.Class as C# names it: the .NET type it stands for.</summary>
	[Register("java/lang/Class")]
	public sealed class Class : Object
	{
		Class(Type type) { Type = type; }

		internal Type Type { get; }

		public static Class FromType(Type type) => new Class(type);
	}

	public sealed class String
	{
		static readonly Regex spec = new Regex(@"%(0?)(\d*)([dsx%])");

		/// <summary>java.lang.String.format for the %d, %s, %x and %% conversions, with flag 0 and a width.</summary>
		public static string Format(string format, params object[] args)
		{
			int next = 0;
			return spec.Replace(format, m => {
				if (m.Groups[3].Value == "%")
					return "%";
				object arg = args[next++];
				string text = m.Groups[3].Value == "d" ? Convert.ToInt64(arg).ToString()
					: m.Groups[3].Value == "x" ? Convert.ToInt64(arg).ToString("x") : arg?.ToString() ?? "null";
				int width = m.Groups[2].Length > 0 ? int.Parse(m.Groups[2].Value) : 0;
				if (m.Groups[1].Length == 0)
					return text.PadLeft(width);
				return text.StartsWith("-") ? "-" + text.Substring(1).PadLeft(width - 1, '0') : text.PadLeft(width, '0');
			});
		}
	}

	public sealed class StringBuilder : Object
	{
		readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

		public StringBuilder Append(string value)
		{
			text.Append(value ?? "null");
			return this;
		}

		public override string ToString() => text.ToString();
	}

	[Register("java/lang/Integer")]
	public sealed class Integer : Object
	{
		readonly int value;

		Integer(int value) { this.value = value; }

		/// <summary>Parses a decimal int as Integer.valueOf does: optional sign, digits only, in range.</summary>
		public static Integer ValueOf(string s)
		{
			if (s == null || !Regex.IsMatch(s, @"^[+-]?\d+$") || !int.TryParse(s, out int value))
				throw new NumberFormatException($"For input string: \"{s}\"");
			return new Integer(value);
		}

		public int IntValue() => value;
	}

	[Register("java/lang/NumberFormatException")]
	public class NumberFormatException : Throwable
	{
		public NumberFormatException(string message) : base(Jvm.NewRef(new JavaThrowable(message)), JniHandleOwnership.TransferLocalRef) { }
	}

	[Register("java/lang/RuntimeException")]
	public class RuntimeException : Throwable
	{
		public RuntimeException(string message) : base(Jvm.NewRef(new JavaThrowable(message)), JniHandleOwnership.TransferLocalRef) { }
	}

	public static class Math
	{
		/// <summary>Math.round(float): the closest int, ties towards positive infinity.</summary>
		public static int Round(float a) => (int)MathF.Floor(a + 0.5f);
	}
}

namespace Java.Util
{
	public enum CalendarField
	{
		HourOfDay = 11,
		Minute = 12,
		Second = 13,
		Millisecond = 14,
	}

	/// <summary>A calendar at one moment in the device's time zone.</summary>
	[Register("java/util/Calendar")]
	public class Calendar : Java.Lang.Object
	{
		readonly DateTime time;

		Calendar(DateTime time) { this.time = time; }

		public static Calendar Instance => new Calendar(DateTime.Now);

		public int Get(CalendarField field)
		{
			switch (field) {
			case CalendarField.HourOfDay: return time.Hour;
			case CalendarField.Minute: return time.Minute;
			case CalendarField.Second: return time.Second;
			case CalendarField.Millisecond: return time.Millisecond;
			default: throw new ArgumentOutOfRangeException(nameof(field));
			}
		}
	}
}
