/*
 * Returns NormalArticleItem for every item, whatever the item or its container.
 */
using Xamarin.Forms;

namespace Lorrotra
{
	public class StreamPageItemTemplateSelector : DataTemplateSelector
	{
		public DataTemplate BigArticleItem { get; set; }
		public DataTemplate NormalArticleItem { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			return NormalArticleItem;
		}
	}
}
