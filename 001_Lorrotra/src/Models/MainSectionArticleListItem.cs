namespace Lorrotra.Models
{
    /// <summary>
    /// Row layouts for non-header home page entries.
    /// </summary>
    public enum MainSectionFeedEntryType
    {
        PoliticalBackstageArticle,
        OpinionArticle,
        AdvertorialImage,
        ArticleWidgetLargeImage,
        ArticleWidgetSmallImage,
        ArticleWidgetNoImage
    }

    /// <summary>
    /// Styles for headline rows. Black is also used as the lead style when no big story exists.
    /// </summary>
    public enum HeaderArticleType
    {
        Black,
        BiggerStory,
        Central,
        Main
    }
}
