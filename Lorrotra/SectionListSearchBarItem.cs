/*
 * A search-bar entry for section lists whose Title is fixed at construction and cannot change.
 */
namespace Lorrotra
{
    public class SectionListSearchBarItem : ISectionListDisplayable
    {
        #region Properties

        public string Title { get; }

        #endregion

        #region Constructor

        public SectionListSearchBarItem()
        {
            Title = "ΑΝΑΖΗΤΗΣΗ";
        }

        #endregion
    }
}
