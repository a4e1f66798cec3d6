/*
 * Opinion block footer row with a caller-given title and a Section fixed to Opinions, looked up at
 * construction.
 */
using Lorrotra;

namespace Lorrotra.Models
{
    public class MainSectionOpinionsFooterListItem : BaseListItem
    {
        public string Title { get; private set; }

        public Section Section { get; private set; }

        public MainSectionOpinionsFooterListItem(string title)
        {
            Title = title;
            Section = Lorrotra.Section.GetSection(SectionType.Opinions);
        }
    }
}
