using Xamarin.Forms;

namespace Lorrotra.Widgets
{
	/// <summary>
	/// Label carrying an extra line-height factor; the shown code only stores the value.
	/// </summary>
	public class CustomLabel : Label
	{
		/// <summary>
		/// The default of 1 leaves line height unchanged when nothing is set.
		/// </summary>
		public static readonly BindableProperty LineHeightFactorProperty =
			BindableProperty.Create("LineHeightFactor", typeof(float),
									typeof(CustomLabel), 1f);


		public float LineHeightFactor
		{
			get => (float)GetValue(LineHeightFactorProperty);
		    set => SetValue(LineHeightFactorProperty, value);
		}
	}
}
