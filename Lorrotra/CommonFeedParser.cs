/*
 * Turns Atom feed text into FeedEntry objects. The inherited ParseFeedContentEntryElements
 * supplies the entry elements, and each one is read field by field under the inherited
 * AtomNamespace. A missing element or attribute becomes an empty string, except category term and
 * label, which can be null. Any exception during parsing is swallowed and yields an empty list,
 * never a partly filled one.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Lorrotra
{
    public class CommonFeedParser : FeedParser<FeedEntry>
    {
        public override List<FeedEntry> Parse(string content)
        {
            var feedEntries = new List<FeedEntry>();

            // feedEntries is replaced only after every entry has been parsed, so an error in any
            // entry throws away the whole feed and returns the initial empty list.
            try
            {
                var elements = ParseFeedContentEntryElements(content);

                feedEntries = ParseFeedEntries(elements);
            }
            catch (Exception)
            { }

            return feedEntries;
        }

        private List<FeedEntry> ParseFeedEntries(List<XElement> elements)
        {
            var feedEntries = new List<FeedEntry>();

            foreach (XElement entryElement in elements)
            {
                // One FeedEntry per element, kept in document order.
                FeedEntry news = ParseFeedEntry(entryElement);
                feedEntries.Add(news);
            }

            return feedEntries;
        }

        private FeedEntry ParseFeedEntry(XElement element)
        {
            string title = GetNodeStringContent(element, "title");
            string type = GetNodeStringContent(element, "type");
            string summary = GetNodeStringContent(element, "summary");
            string superTitle = GetSuperTitle(element);
            string mobileTitle = GetMobileTitle(element);
            string imageUrl = GetImageLinkNodeHrefAttribute(element);
            string newspaperImageUrl = GetNewspaperImageLinkNodeHrefAttribute(element);
            // The entry's page address is the href of the first link whose rel is 'alternate'.
            string feedUrl = GetLinkNodeHrefAttribute(element, "alternate");
            string authorName = GetAuthorName(element);
            string authorImageUrl = GetAuthorImageUrl(element);
            string id = GetNodeStringContent(element, "id");
            string updated = GetNodeStringContent(element, "updated");
            string published = GetNodeStringContent(element, "published");
            List<Category> categories = GetCategories(element);
            return new FeedEntry(title, type, summary, authorName, authorImageUrl, id, updated, published, imageUrl, newspaperImageUrl, feedUrl, categories, null, null, superTitle, mobileTitle);
        }

        private string GetNodeStringContent(XElement element, string nodeName)
        {
            if (element == null)
                return "";
            // Reads only the first child node and uses its ToString form, not the element's Value.
            // For plain text that gives the text, and if the first child is a nested element or a
            // CDATA section, its markup is included.
            return element.Element(AtomNamespace + nodeName)?.FirstNode?.ToString() ?? "";
        }

        private string GetLinkNodeHrefAttribute(XElement element, string refString)
        {
            if (element == null)
                return "";
            return element.Elements(AtomNamespace + "link").Where(el => el.Attribute("rel")?.Value == refString).FirstOrDefault()?.Attribute("href")?.Value ?? "";
        }

        private string GetImageLinkNodeHrefAttribute(XElement element)
        {
            if (element == null)
                return "";
            // The first link typed as JPEG or PNG is used, and links with other image types are
            // ignored.
            return element.Elements(AtomNamespace + "link").Where(el => el.Attribute("type")?.Value == "image/jpeg" || el.Attribute("type")?.Value == "image/png").FirstOrDefault()?.Attribute("href")?.Value ?? "";
        }

        private string GetNewspaperImageLinkNodeHrefAttribute(XElement element)
        {
            if (element == null)
                return "";
            // Front-page images are links with rel 'large'. They are read apart from the JPEG/PNG
            // image link, so one entry can have both.
            return element.Elements(AtomNamespace + "link").Where(el => el.Attribute("rel")?.Value == "large").FirstOrDefault()?.Attribute("href")?.Value ?? "";
        }

        private string GetAuthorName(XElement element)
        {
            if (element == null)
                return "";
            // Takes the first name under the first author element and ignores any other authors.
            return element.Element(AtomNamespace + "author")?.Element(AtomNamespace + "name")?.FirstNode?.ToString() ?? "";
        }

        private string GetAuthorImageUrl(XElement element)
        {
            if (element == null)
                return "";
            // The author image is found by a custom 'comment' attribute, not by rel or type.
            return element.Elements(AtomNamespace + "link").Where(el => el.Attribute("comment")?.Value == "authorImage").FirstOrDefault()?.Attribute("href")?.Value ?? "";
        }

        private List<Category> GetCategories(XElement element)
        {
            if (element == null)
                return new List<Category>();
            return element.Elements(AtomNamespace + "category").Select(category =>
            {
                // A missing term or label attribute is passed as null, unlike the string fields,
                // which fall back to empty strings.
                return new Category(category.Attribute("term")?.Value, category.Attribute("label")?.Value);

            }).ToList();
        }

        private string GetSuperTitle(XElement element)
        {
            if (element == null)
                return "";
            // Reads the link's title attribute, not its href. The text sits on a link marked by a
            // custom rel value.
            return element.Elements(AtomNamespace + "link").Where(el => el.Attribute("rel")?.Value == "@supertitle").FirstOrDefault()?.Attribute("title")?.Value ?? "";
        }

        private string GetMobileTitle(XElement element)
        {
            if (element == null)
                return "";
            // Same pattern as GetSuperTitle, using the mobile teaser rel value.
            return element.Elements(AtomNamespace + "link").Where(el => el.Attribute("rel")?.Value == "@mobileteasertitle").FirstOrDefault()?.Attribute("title")?.Value ?? "";
        }

    }
}
