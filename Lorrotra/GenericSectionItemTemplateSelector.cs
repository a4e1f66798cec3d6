/*
 * Picks a Xamarin.Forms template for each list item: ads get AdTemplate, and articles get
 * BigArticleItem or NormalArticleItem depending on their Type. Anything else gets EmptyTemplate.
 */
using Xamarin.Forms;
using Lorrotra.Models;

namespace Lorrotra
{
    public class GenericSectionItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BigArticleItem { get; set; }
        public DataTemplate NormalArticleItem { get; set; }
        public DataTemplate EmptyTemplate { get; set; }
        public DataTemplate AdTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var article = item as CommonArticleListItem;
            // This check runs before the article checks, so an AdListItem gets AdTemplate whatever
            // its other type.
            if (item is AdListItem)
            {
                return AdTemplate;
            }
            // This covers a null item or any object that is neither an ad nor a
            // CommonArticleListItem.
            if (article == null) return EmptyTemplate;
            if (article.Type == CommonArticleListItem.ArticleType.LargeImage)
            {
                return BigArticleItem;
            }
            else
            {
                if (article.Type == CommonArticleListItem.ArticleType.SmallImage)
                {
                    return NormalArticleItem;
                }else
                {
                    // An article type other than LargeImage or SmallImage also gets the empty
                    // layout.
                    return EmptyTemplate;
                }
         
            }
        }
    }
}
