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

        /// <summary>
        /// Rows of one kind are the same when their entries are (same id), so a list can drop
        /// repeated articles.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ArticleListItem;
            return other != null && other.GetType() == GetType() && Entry != null && other.Entry != null && Entry.Equals(other.Entry);
        }

        public override int GetHashCode()
        {
            return Entry?.Id?.GetHashCode() ?? 0;
        }
    }
}
