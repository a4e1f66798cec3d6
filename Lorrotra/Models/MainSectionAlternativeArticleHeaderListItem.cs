/*
 * Main-section header row holding only a caller-given title, used for blocks without a section
 * header.
 */
using Lorrotra;

namespace Lorrotra.Models
{
    public class MainSectionAlternativeArticleHeaderListItem : BaseListItem
    {
        public string Title { get; private set; }

        public MainSectionAlternativeArticleHeaderListItem(string title)
        {
            Title = title;
        }
    }
}
