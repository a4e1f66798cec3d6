/*
 * Base for typed feed parsers. Subclasses implement Parse and can call
 * ParseFeedContentEntryElements, which rejects null or empty content and parses the XML. It
 * returns the Atom entry elements under the root, or every child of the root when there are no
 * Atom entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System;

namespace Lorrotra
{

	public abstract class FeedParser<T> : IXmlParser<T> where T : class
	{
		public abstract List<T> Parse(string content);

		protected string AtomNamespace
		{
			get
			{
				return "{http://www.w3.org/2005/Atom}";
			}
		}

		protected List<XElement> ParseFeedContentEntryElements(string content)
		{
			if (string.IsNullOrEmpty(content))
			{
				throw new Exception("Error parsing feed content: feed appears to be empty.");
			}

			var parsedContent = XElement.Parse(content);
			return GetEntriesFromContent(parsedContent).ToList();
		}

		IEnumerable<XElement> GetEntriesFromContent(XElement parsedContent)
		{
			IEnumerable<XElement> parsedEntries = new List<XElement>();

			if (parsedContent.Elements(AtomNamespace + "entry").Any())
			{
				parsedEntries = parsedContent.Elements(AtomNamespace + "entry");
			}
			else {
				parsedEntries = parsedContent.Elements();
			}

			return parsedEntries;
		}
	}
}
