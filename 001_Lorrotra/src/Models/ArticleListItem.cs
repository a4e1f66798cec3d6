namespace Lorrotra.Models
{
    /// <summary>
    /// Base for rows that wrap a single FeedEntry, which is fixed at construction.
    /// </summary>
    public class ArticleListItem : BaseListItem
    {
        public FeedEntry Entry { get; private set; }

        public ArticleListItem(FeedEntry entry)
        {
            Entry = entry;
        }
    }
}
