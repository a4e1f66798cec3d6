/*
 * Contract for anything listed in the section list by title.
 */
namespace Lorrotra
{
    public interface ISectionListDisplayable
    {
        string Title { get; }

    }
}
