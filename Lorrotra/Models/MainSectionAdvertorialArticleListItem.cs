/*
 * Single main-section row holding two feed entries; MainSectionArticles fills it with the first
 * two advertorial entries when there are at least two.
 */
namespace Lorrotra.Models
{
    public class MainSectionAdvertorialArticleListItem : BaseListItem
    {
        public FeedEntry FirstEntry { get; private set; }

        public FeedEntry SecondEntry { get; private set; }

        public MainSectionAdvertorialArticleListItem(FeedEntry firstEntry, FeedEntry secondEntry)
        {
            FirstEntry = firstEntry;
            SecondEntry = secondEntry;
        }
    }
}
