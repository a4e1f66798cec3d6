/*
 * Extends the Xamarin.Forms label with a line-height multiplier and a line count, both exposed as
 * bindable properties.
 */
using Xamarin.Forms;

namespace Lorrotra.Widgets
{
	public class CustomLabel : Label
	{
		/// <summary>
		/// The default of 1f leaves the factor unscaled, and the getter casts to float.
		/// </summary>
		public static readonly BindableProperty LineHeightFactorProperty =
			BindableProperty.Create("LineHeightFactor", typeof(float),
									typeof(CustomLabel), 1f);


		public float LineHeightFactor
		{
			get => (float)GetValue(LineHeightFactorProperty);
		    set => SetValue(LineHeightFactorProperty, value);
		}

		public int MaxLines { get; set; }

		public CustomLabel() : base()
		{
			LineHeightFactor = 1.0f;
			MaxLines = int.MaxValue;
		}

		/// <summary>
		/// When a binding changes this value, the callback copies it into the MaxLines
		/// auto-property, which has no store of its own.
		/// </summary>
		public static readonly BindableProperty MaxLinesProperty = BindableProperty.Create("MaxLines", typeof(int), typeof(CustomLabel), defaultValue: int.MaxValue, propertyChanged: MaxLinesPropertyChanged);
		private static void MaxLinesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			((CustomLabel)bindable).MaxLines = (int)newValue;
		}
	}
}
