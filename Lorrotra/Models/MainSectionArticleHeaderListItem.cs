/*
 * Main-section header row naming a Section, placed ahead of each section block's lead article.
 */
namespace Lorrotra.Models
{
    public class MainSectionArticleHeaderListItem : BaseListItem
    {
        public Section Section { get; private set; }

        public MainSectionArticleHeaderListItem(Section section)
        {
            Section = section;
        }
    }
}
