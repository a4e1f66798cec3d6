using Xamarin.Forms;

namespace Lorrotra.Widgets
{
	public class CustomLabel : Label
	{
		public float LineHeightFactor { get; set; }
		public int MaxLines { get; set; }

		/// <summary>
		/// Sets the same defaults as the bindable properties below.
		/// </summary>
		public CustomLabel() : base()
		{
			LineHeightFactor = 1.0f;
			MaxLines = int.MaxValue;
		}

			/// <summary>
			/// A bindable change is copied into the plain property, but setting the plain property
			/// never updates the bindable value.
			/// </summary>
			public static readonly BindableProperty LineHeightFactorProperty = BindableProperty.Create("LineHeightFactor", typeof(float), typeof(CustomLabel), defaultValue: 1.0f, propertyChanged: LineHeightPropertyChanged);
			private static void LineHeightPropertyChanged(BindableObject bindable, object oldValue, object newValue)
			{
				((CustomLabel)bindable).LineHeightFactor = (float)newValue;
			}

			public static readonly BindableProperty MaxLinesProperty = BindableProperty.Create("MaxLines", typeof(int), typeof(CustomLabel), defaultValue: int.MaxValue, propertyChanged: MaxLinesPropertyChanged);
			private static void MaxLinesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
			{
				((CustomLabel)bindable).MaxLines = (int)newValue;
			}
	}
}
