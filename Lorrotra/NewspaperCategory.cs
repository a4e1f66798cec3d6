/*
 * Immutable pair of a category title and its feed URL.
 */
namespace Lorrotra
{
    public class NewspaperCategory
    {
		public string Title { get; }
		public string FeedUrl { get; }

		public NewspaperCategory (string title, string feedUrl)
        {
			Title = title;
			FeedUrl = feedUrl;
        }
    }
}
