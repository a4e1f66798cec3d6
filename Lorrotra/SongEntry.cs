/*
 * Immutable song title and artist pair built by the now-playing parser.
 */
namespace Lorrotra
{
	public class SongEntry
	{
		public string Title { get; }
		public string Artist { get; }

		public SongEntry(string title, string artist)
		{
			Title = title;
			Artist = artist;
		}
	}
}
