/*
 * Opinion block header row whose Section is always Opinions, looked up at construction.
 */
namespace Lorrotra.Models
{
    public class MainSectionOpinionHeaderListItem : BaseListItem
    {
        public Section Section { get; private set; }

        public MainSectionOpinionHeaderListItem()
        {
            Section = Lorrotra.Section.GetSection(SectionType.Opinions);
        }
    }
}
