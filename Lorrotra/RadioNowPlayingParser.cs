/*
 * Turns now-playing feed content into SongEntry values, taking the title attribute of each
 * element's Song child and the name attribute of that Song's Artist child. Entry elements come
 * from the FeedParser base. Any failure while extracting or reading entries is swallowed and
 * returns an empty list, so one bad entry discards them all.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Lorrotra
{
	public class RadioNowPlayingParser : FeedParser<SongEntry>
	{
		public RadioNowPlayingParser()
		{
		}

		public override List<SongEntry> Parse (string content)
		{
			List<SongEntry> songEntries = new List<SongEntry>();

			try
			{
				List<XElement> songElements = ParseFeedContentEntryElements(content);
				songEntries = ParseFeedEntries(songElements);
			}
			catch (Exception e)
			{
				
			}

			return songEntries;
		}

		List<SongEntry> ParseFeedEntries (List<XElement> elements)
		{
			List<SongEntry> songEntries = new List<SongEntry> ();

			foreach (XElement songElement in elements) 
			{
				SongEntry songEntry = ParseFeedEntry (songElement);
				songEntries.Add (songEntry);
			}

			return songEntries;
		}

		SongEntry ParseFeedEntry (XElement element)
		{
			string title = element?.Element("Song").Attribute("title").Value;
			string artist = element?.Element("Song").Element("Artist").Attribute("name").Value;

			return new SongEntry(title, artist);
		}
	}
}
