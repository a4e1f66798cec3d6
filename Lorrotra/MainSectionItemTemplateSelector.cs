/*
 * Picks the Xamarin.Forms data template for each item of a main-section list. OnSelectTemplate
 * tests the item's runtime type in a fixed order. For article and header-article items, a second
 * switch on their Type value chooses among the article templates. The templates are settable
 * properties assigned where the selector is declared, and any left unset come back as null.
 */
using Lorrotra.Models;
using Xamarin.Forms;

namespace Lorrotra
{
    public class MainSectionItemTemplateSelector : DataTemplateSelector
    {

        public DataTemplate DateTemplate { get; set; }

        public DataTemplate BiggerStoryArticleTemplate { get; set; }
        public DataTemplate CentralArticleTemplate { get; set; }
        public DataTemplate MainArticleTemplate { get; set; }
        public DataTemplate PoliticalBackstageArticleTemplate { get; set; }
        public DataTemplate OpinionArticleTemplate { get; set; }

        public DataTemplate ArticleWidgetLargeImageTemplate { get; set; }
        public DataTemplate ArticleWidgetSmallImageTemplate { get; set; }
        public DataTemplate ArticleWidgetNoImageTemplate { get; set; }
        public DataTemplate BlackArticleTemplate { get; set; }

        public DataTemplate AdTemplate { get; set; }

        public DataTemplate AdvertorialImageTemplate { get; set; }
        public DataTemplate AdvertorialArticleTemplate { get; set; }
        public DataTemplate ArticleHeaderTemplate { get; set; }
        public DataTemplate OpinionHeaderTemplate { get; set; }
        public DataTemplate AlternativeArticleHeaderTemplate { get; set; }
        public DataTemplate OpinionsFooterTemplate { get; set; }

        public DataTemplate EmptyTemplate { get; set; }

        /// <summary>
        /// The first matching type check wins, so reordering the checks changes the result for an
        /// item that satisfies more than one. Item types not listed get EmptyTemplate.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is MainSectionArticleListItem)
            {
                return GetMainSectionArticleListItemTemplate((MainSectionArticleListItem)item);
            }  
            else if (item is MainSectionHeaderArticleListItem)
            {
                return GetMainSectionHeaderArticleListItemTemplate((MainSectionHeaderArticleListItem)item);
            }
            else if (item is DateListItem)
            {
                return DateTemplate;
            }
            else if (item is AdListItem)
            {
                return AdTemplate;
            }
            else if (item is MainSectionAdvertorialArticleListItem)
            {
                // Advertorial list items share one template. An advertorial image instead arrives
                // as a MainSectionArticleListItem with Type AdvertorialImage and gets
                // AdvertorialImageTemplate.
                return AdvertorialArticleTemplate;
            }
            else if (item is MainSectionArticleHeaderListItem)
            {
                return ArticleHeaderTemplate;
            }
            else if (item is MainSectionOpinionHeaderListItem)
            {
                return OpinionHeaderTemplate;
            }
            else if (item is MainSectionAlternativeArticleHeaderListItem)
            {
                return AlternativeArticleHeaderTemplate;
            }
            else if (item is MainSectionOpinionsFooterListItem)
            {
                return OpinionsFooterTemplate;
            }

            return EmptyTemplate;
        }

        /// <summary>
        /// Returns null for any Type value without a case here. A new MainSectionFeedEntryType
        /// member needs both a case and a template property before it gets a template.
        /// </summary>
        private DataTemplate GetMainSectionArticleListItemTemplate(MainSectionArticleListItem item)
        {
            switch (item.Type)
            {
               
                case MainSectionFeedEntryType.PoliticalBackstageArticle:
                    return PoliticalBackstageArticleTemplate;
                case MainSectionFeedEntryType.OpinionArticle:
                    return OpinionArticleTemplate;
                case MainSectionFeedEntryType.AdvertorialImage:
                    return AdvertorialImageTemplate;
                case MainSectionFeedEntryType.ArticleWidgetLargeImage:
                    return ArticleWidgetLargeImageTemplate;
                case MainSectionFeedEntryType.ArticleWidgetSmallImage:
                    return ArticleWidgetSmallImageTemplate;
                case MainSectionFeedEntryType.ArticleWidgetNoImage:
                    return ArticleWidgetNoImageTemplate;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps the four header kinds to their templates; any other value gives null.
        /// </summary>
        private DataTemplate GetMainSectionHeaderArticleListItemTemplate(MainSectionHeaderArticleListItem item)
        {
            switch (item.Type)
            {
                case HeaderArticleType.Black:
                    return BlackArticleTemplate;
                case HeaderArticleType.BiggerStory:
                    return BiggerStoryArticleTemplate;
                case HeaderArticleType.Central:
                    return CentralArticleTemplate;
                case HeaderArticleType.Main:
                    return MainArticleTemplate;
                default:
                    return null;
            }
        }
    }
}
