/*
 * Defines the kinds of main-section rows and header styles, and an article row that reads its
 * entry's supertitle and supertitle flag once, at construction.
 */
namespace Lorrotra.Models
{
    public enum MainSectionFeedEntryType
    {
        PoliticalBackstageArticle,
        OpinionArticle,
        AdvertorialImage,
        ArticleWidgetLargeImage,
        ArticleWidgetSmallImage,
        ArticleWidgetNoImage
    }

    public enum HeaderArticleType
    {
        Black,
        BiggerStory,
        Central,
        Main
    }

    public class MainSectionArticleListItem : ArticleListItem
    {
        /// <summary>
        /// Type plays no part in equality, which is inherited and compares entries only.
        /// </summary>
        public MainSectionFeedEntryType Type { get; private set; }
        public string SuperTitle { get; private set; }
        public bool HasTopBorder { get; private set; }
        public bool HasSuperTitle { get; private set; }

        /// <summary>
        /// Same as the full constructor with no top border.
        /// </summary>
        public MainSectionArticleListItem(
            MainSectionFeedEntryType type, FeedEntry entry) : this(type, entry, false)
        {
        }

        public MainSectionArticleListItem(
            MainSectionFeedEntryType type, FeedEntry entry, bool hasTopBorder) : base(entry)
        {
            Type = type;
            SuperTitle = Entry?.SuperTitle;
            HasTopBorder = hasTopBorder;
            // A null entry yields a null supertitle and HasSuperTitle false instead of throwing.
            HasSuperTitle = Entry != null ? Entry.HasSuperTitle : false;
        }
    }
}
