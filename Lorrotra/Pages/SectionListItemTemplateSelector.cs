/*
 * Picks a list cell template by item type: search bar items get SearchBarItem, sections and link
 * items share NormalListItem, and anything else, null included, gets EmptyTemplate.
 */
using Xamarin.Forms;
using Lorrotra.Pages;
using Lorrotra;

namespace Lorrotra.Pages
{

    public class SectionListItemTemplateSelector : DataTemplateSelector
    {
		public DataTemplate SearchBarItem
		{
			get;
			set;
		}
		public DataTemplate NormalListItem
		{
			get;
			set;
		}
		public DataTemplate EmptyTemplate
		{
			get;
			set;
		}

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
			if (item is SectionListSearchBarItem)
			{
				return SearchBarItem;
			}
			else if (item is Section)
			{
				return NormalListItem;
			}
			else if (item is SectionListLinkItem)
			{
				return NormalListItem;
			}
			else
			{
				return EmptyTemplate;
			}
        }
    }
}
