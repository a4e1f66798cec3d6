/*
 * Chooses a Xamarin.Forms template for each list item: ads get AdTemplate, BigArticle articles get
 * BigArticleItem, and anything else, including null, falls back to EmptyTemplate.
 */
using System;
using Xamarin.Forms;
using Lorrotra.Models;

namespace Lorrotra
{
    public class PoliticalBackgroundSectionItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BigArticleItem { get; set; }
        public DataTemplate EmptyTemplate { get; set; }
        public DataTemplate AdTemplate { get; set; }


        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var articleitem = item as CommonArticleListItem;

            // Ads are checked before the article cast result, so an ad gets AdTemplate whether or
            // not it is also an article item.
            if (item is AdListItem)
            {
                return AdTemplate;
            }
            
            if(articleitem == null)
            {
                return EmptyTemplate;
            }

            switch (articleitem.Type)
            {
                case ArticleListItemTypes.BigArticle:
                    return BigArticleItem;
                default:
                    return EmptyTemplate;
            }
        }
    }
}
