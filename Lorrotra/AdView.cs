/*
 * Gives the ad view a bindable AdUnitId string, empty by default and bound one-way, read and
 * written through GetValue and SetValue.
 */
using Xamarin.Forms;

namespace Lorrotra
{
	public class AdView : AdViewRenderer
	{
		public static readonly BindableProperty AdUnitIdProperty = BindableProperty.Create(
			propertyName: "AdUnitId",
			returnType: typeof(string),
			declaringType: typeof(AdViewRenderer),
			defaultValue: "",
			defaultBindingMode: BindingMode.OneWay);

		public string AdUnitId
		{
			get { return (string)GetValue(AdUnitIdProperty); }
			set { SetValue(AdUnitIdProperty, value); }
		}

		#region Constructor

		public AdView() { }

		#endregion
	}
}
