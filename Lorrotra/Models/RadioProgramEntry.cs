/*
 * Immutable radio program row holding duration, title and authors as strings set once by the
 * constructor.
 */
namespace Lorrotra.Models
{
    public class RadioProgramEntry
    {
        public string Duration { get; }

        public string Title { get; }

        public string Authors { get; }

        public RadioProgramEntry(string duration, string title, string authors)
        {
            Duration = duration;
            Title = title;
            Authors = authors;
        }
    }
}
