/*
 * Chooses the template for each article list item, but always returns NormalArticleItem, whatever
 * the item or container.
 */
using Xamarin.Forms;

namespace Lorrotra
{
    public class MyArticlesItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BigArticleItem { get; set; }
        public DataTemplate NormalArticleItem { get; set; }
        
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return NormalArticleItem;
        }
    }
}
