/*
 * Header-style article row that copies the entry's first category label and its supertitle,
 * showing the supertitle when there is one and the header otherwise; a null entry shows neither.
 */
namespace Lorrotra.Models
{
    public class MainSectionHeaderArticleListItem : ArticleListItem
    {
        public HeaderArticleType Type { get; private set; }
        public string Header { get; private set; }
        public string SuperTitle { get; private set; }
        public bool ShowHeader { get; private set; }
        public bool ShowSuperTitle { get; private set; }

        public MainSectionHeaderArticleListItem(HeaderArticleType type, FeedEntry entry)
            : base(entry)
        {
            Type = type;
            // Index 0 is read directly, so a non-null entry needs at least one category.
            Header = Entry?.Categories[0]?.Label;
            SuperTitle = Entry?.SuperTitle;
            ShowHeader = Entry != null ? !Entry.HasSuperTitle : false;
            ShowSuperTitle = Entry != null ? Entry.HasSuperTitle : false;
        }
    }
}
