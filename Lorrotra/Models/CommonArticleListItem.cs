/*
 * Article row with a layout kind and a settable bottom border that starts false; equality is
 * inherited and compares entries, so neither value affects it.
 */
namespace Lorrotra.Models
{
    public class CommonArticleListItem : ArticleListItem
    {
        public enum ArticleType { LargeImage, SmallImage, NoImage, Stream }

        public ArticleType Type { get; private set; }

        public bool HasBottomBorder { get; set; }

        public CommonArticleListItem(ArticleType type, FeedEntry entry)
            : base(entry)
        {
            Type = type;
            HasBottomBorder = false;
        }
    }
}
