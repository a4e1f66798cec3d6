namespace Lorrotra.Models
{
    /// <summary>
    /// Names the list item types by the layout they get.
    /// </summary>
    public static class ArticleListItemTypes
    {
        public const CommonArticleListItem.ArticleType BigArticle = CommonArticleListItem.ArticleType.LargeImage;
    }
}
