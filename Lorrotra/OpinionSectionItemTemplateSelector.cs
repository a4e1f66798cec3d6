/*
 * Chooses a cell template for each item in an opinion list. Ad items get AdTemplate, and
 * CommonArticleListItem entries of type LargeImage get OpinionArticleTemplate. Every other item,
 * null included, gets EmptyTemplate.
 */
using Lorrotra.Models;
using Xamarin.Forms;
namespace Lorrotra
{
    public class OpinionSectionItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate OpinionArticleTemplate { get; set; }
        public DataTemplate EmptyTemplate { get; set; }
        public DataTemplate AdTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            CommonArticleListItem model = item as CommonArticleListItem;
            // The ad check runs before the null check on the cast result, so an ad item gets
            // AdTemplate even when it is not a CommonArticleListItem.
            if (item is AdListItem)
            {
                return AdTemplate;
            }

            if (model == null)
            {
                return EmptyTemplate;
            }

            if (model.Type == CommonArticleListItem.ArticleType.LargeImage)
            {
                return OpinionArticleTemplate;
            }

            return EmptyTemplate;
        }
    }
}
