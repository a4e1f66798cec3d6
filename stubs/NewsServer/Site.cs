// Stand-in for the news site: what each of its addresses answers, computed from SiteData —
// Atom feeds (pool.xml with the home-page slot terms, latest.xml per section with paging, the
// single article feed, the front pages per widgetId and their pictures), the radio programme
// JSON, article pages, the search page and the few plain pages the app opens. Any other address
// gets 404.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;

namespace NewsServer
{
    sealed class Answer
    {
        public int Status;
        public string ContentType;
        public byte[] Body;

        public static Answer Of(string type, string text) =>
            new Answer { Status = 200, ContentType = type + "; charset=utf-8", Body = Encoding.UTF8.GetBytes(text) };

        public static Answer Code(int status) =>
            new Answer { Status = status, ContentType = "text/plain; charset=utf-8", Body = Encoding.UTF8.GetBytes(status + "\n") };
    }

    sealed class Site
    {
        static readonly XNamespace A = "http://www.w3.org/2005/Atom";
        static readonly string[] FeedHosts = { "dailyfeed.example", "www.dailyfeed.example" };
        static readonly string[] PageHosts =
        {
            "www.lorrotra.example", "lorrotra.example", "m.lorrotra.example", "beta2.lorrotra.example",
            "www.newsportal.example", "newsportal.example", "m.newsportal.example"
        };

        static readonly Dictionary<string, (string Title, string Text)> PlainPages = new Dictionary<string, (string, string)>
        {
            ["/newsletter/"] = ("Newsletter", "Γραφτείτε για να λαμβάνετε κάθε πρωί τις σημαντικότερες ειδήσεις."),
            ["/privacy-policy-android.html"] = ("Πολιτική απορρήτου", "Η εφαρμογή κρατά στη συσκευή μόνο τις ρυθμίσεις και τα αποθηκευμένα άρθρα σας."),
            ["/privacy-policy-ios.html"] = ("Πολιτική απορρήτου", "Η εφαρμογή κρατά στη συσκευή μόνο τις ρυθμίσεις και τα αποθηκευμένα άρθρα σας."),
            ["/about-the-app.html"] = ("Σχετικά με την εφαρμογή", "Ειδήσεις, γνώμες, πρωτοσέλιδα και ραδιόφωνο σε μία εφαρμογή.")
        };

        readonly SiteData data;
        readonly List<Article> newest, flow;

        public Site(SiteData data)
        {
            this.data = data;
            newest = data.Articles.OrderByDescending(a => a.Published).ToList();
            // The news flow lists an article again at the hour it was updated (every seventh
            // one), so the flow feed carries repeats.
            flow = newest.Select(a => (Time: a.Published, Article: a))
                .Concat(newest.Where(a => a.Id % 7 == 0 && a.Published.AddHours(1) < DateTime.UtcNow).Select(a => (Time: a.Published.AddHours(1), Article: a)))
                .OrderByDescending(x => x.Time).Select(x => x.Article).ToList();
        }

        public Answer Get(Uri uri)
        {
            var query = HttpUtility.ParseQueryString(uri.Query);
            string host = uri.Host, path = uri.AbsolutePath;

            if (FeedHosts.Contains(host))
            {
                if (path == "/pool.xml")
                    return Feed("Κεντρική", uri, Typed(query, newest).Where(a => a.Slot != null).Select(Entry));
                if (path == "/latest.xml")
                    return Feed("Ροή ειδήσεων", uri, Paged(query, Typed(query, flow)).Select(Entry));
                var section = Regex.Match(path, "^/([a-z-]+)/latest\\.xml$").Groups[1].Value;
                var known = SiteData.SectionList.FirstOrDefault(s => s.Path == section);
                if (known.Path != null)
                    return Feed(known.Title, uri, Paged(query, Typed(query, newest.Where(a => a.Section == section))).Select(Entry));
                if (path == "/newspapers/sport/")
                    return Feed("Αθλητικές", uri, Paged(query, data.FrontPages.Where(f => f.Widget == 6)).Select(Entry));
            }
            else if (host == "frontpages.example" && path == "/public/xml/atom")
            {
                var pages = data.FrontPages.Where(f => f.Widget.ToString(CultureInfo.InvariantCulture) == query["widgetId"]).ToList();
                if (pages.Count > 0)
                    return Feed(pages[0].Category, uri, pages.Select(Entry));
            }
            else if (host == "frontpages.media.example")
            {
                // A front page's picture, at any of the widths the app asks for (w300, w460mobile, w980).
                var file = Regex.Match(path, @"^/BINARY/w\d+(?:mobile)?/(\d+)-\d{8}\.jpg$");
                if (file.Success && data.FrontPages.Any(f => f.Id.ToString(CultureInfo.InvariantCulture) == file.Groups[1].Value))
                    return Picture(int.Parse(file.Groups[1].Value, CultureInfo.InvariantCulture));
            }
            else if (PageHosts.Contains(host))
            {
                if (path == "/article.xml")
                {
                    var article = newest.FirstOrDefault(a => a.Id.ToString(CultureInfo.InvariantCulture) == query["article"]);
                    if (article != null)
                        return Feed(article.Title, uri, new[] { Entry(article) });
                }
                else if (path == "/latest.json")
                    return Programme(query);
                else if (path == "/search/")
                    return Search(query["q"]);
                else if (PlainPages.TryGetValue(path, out var page))
                    return Html(page.Title, $"<h1>{E(page.Title)}</h1>\n<p>{E(page.Text)}</p>");
                else
                {
                    var article = newest.FirstOrDefault(a => a.Type == "news" && new Uri(a.Link).AbsolutePath == path);
                    if (article != null)
                        return ArticlePage(article);
                }
            }
            return Answer.Code(404);
        }

        static IEnumerable<Article> Typed(NameValueCollection query, IEnumerable<Article> articles)
        {
            var types = query["types"]?.Split(',');
            return types == null ? articles : articles.Where(a => types.Contains(a.Type));
        }

        // `items` (default 20, at most 100) a page, `page` counted from 1.
        static IEnumerable<T> Paged<T>(NameValueCollection query, IEnumerable<T> items)
        {
            int size = int.TryParse(query["items"], out var n) && n > 0 ? Math.Min(n, 100) : 20;
            int page = int.TryParse(query["page"], out var p) && p > 0 ? p : 1;
            return items.Skip((page - 1) * size).Take(size);
        }

        static string Stamp(DateTime utc) => utc.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

        static XElement Link(string rel, string href, string type = null, string name = null, string value = null) =>
            new XElement(A + "link", new XAttribute("rel", rel), type == null ? null : new XAttribute("type", type), new XAttribute("href", href),
                name == null ? null : new XAttribute(name, value));

        static Answer Feed(string title, Uri self, IEnumerable<XElement> entries)
        {
            var list = entries.ToList();
            var feed = new XElement(A + "feed");
            // A page past the end has no children at all: the app's FeedParser reads every child
            // of a feed that has no <entry> as an entry of its own.
            if (list.Count > 0)
                feed.Add(new XElement(A + "title", title), new XElement(A + "id", self.AbsoluteUri),
                    new XElement(A + "updated", list[0].Element(A + "updated").Value), Link("self", self.AbsoluteUri), list);
            return Answer.Of("application/atom+xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + feed.ToString(SaveOptions.DisableFormatting));
        }

        static XElement Entry(Article a) =>
            new XElement(A + "entry",
                new XElement(A + "id", a.Id),
                new XElement(A + "title", a.Title),
                new XElement(A + "type", a.Type),
                new XElement(A + "summary", a.Summary),
                new XElement(A + "published", Stamp(a.Published)),
                new XElement(A + "updated", Stamp(a.Published)),
                a.Author == null ? null : new XElement(A + "author", new XElement(A + "name", a.Author)),
                new XElement(A + "category", new XAttribute("term", a.Section), new XAttribute("label", a.SectionTitle)),
                a.Slot == null ? null : new XElement(A + "category", new XAttribute("term", a.Slot), new XAttribute("label", a.Slot.Substring(1))),
                Link("alternate", a.Link, "text/html"),
                Link("enclosure", a.Image, "image/jpeg"),
                a.AuthorImage == null ? null : Link("related", a.AuthorImage, null, "comment", "authorImage"),
                a.SuperTitle == null ? null : Link("@supertitle", a.Link, null, "title", a.SuperTitle),
                a.MobileTitle == null ? null : Link("@mobileteasertitle", a.Link, null, "title", a.MobileTitle));

        // A front page: the small image is the first JPEG link, the full page the "large" one;
        // the alternate link is on frontpages.media.example, which the app never counts as an
        // advertorial.
        static XElement Entry(FrontPage f)
        {
            string file = f.Id + "-" + f.Published.ToLocalTime().ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".jpg";
            return new XElement(A + "entry",
                new XElement(A + "id", f.Id),
                new XElement(A + "title", f.Title),
                new XElement(A + "type", "frontpage"),
                new XElement(A + "summary", f.Category),
                new XElement(A + "published", Stamp(f.Published)),
                new XElement(A + "updated", Stamp(f.Published)),
                new XElement(A + "category", new XAttribute("term", "widget" + f.Widget), new XAttribute("label", f.Category)),
                Link("alternate", $"https://frontpages.media.example/frontpage/{f.Id}.html", "text/html"),
                Link("enclosure", "https://frontpages.media.example/BINARY/w300/" + file, "image/jpeg"),
                Link("large", "https://frontpages.media.example/BINARY/w980/" + file, "image/jpeg"));
        }

        // A picture: a 1×1 bitmap (BMP) of a colour made from the id.
        static Answer Picture(int id)
        {
            var bmp = new byte[58];
            "BM"u8.CopyTo(bmp);
            bmp[2] = 58;
            bmp[10] = 54;
            bmp[14] = 40;
            bmp[18] = bmp[22] = bmp[26] = 1;
            bmp[28] = 24;
            BitConverter.TryWriteBytes(bmp.AsSpan(54), id & 0xFFFFFF);
            return new Answer { Status = 200, ContentType = "image/bmp", Body = bmp };
        }

        // The programme in the shape RadioManager reads ({"data":[…]}); `types` and `items` apply.
        Answer Programme(NameValueCollection query)
        {
            var types = query["types"]?.Split(',');
            var shows = types == null || types.Contains("event") ? data.Shows : new RadioShow[0];
            var entries = Paged(query, shows).Select(s => new
            {
                title = s.Title,
                author = s.Author ?? string.Join(", ", s.Hosts.Where(h => h != "")),
                authItem = s.Hosts.Select(h => new { title = h }),
                eventDays = s.Days.Select(d => new { day = d }),
                eventDuration = s.Duration,
                dontshowtoprogram = s.Special,
                eidiseistext = s.Bulletin ?? "",
                enthetotext = "",
                type = "event"
            });
            var options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
            return Answer.Of("application/json", JsonSerializer.Serialize(new { data = entries }, options));
        }

        static string E(string text) => WebUtility.HtmlEncode(text);

        static Answer Html(string title, string body) =>
            Answer.Of("text/html", "<!DOCTYPE html>\n<html lang=\"el\"><head><meta charset=\"utf-8\">"
                + $"<meta name=\"viewport\" content=\"width=device-width\"><title>{E(title)}</title></head>\n<body>\n{body}\n</body></html>\n");

        // The page an article link opens: the text, a link to the section's previous article
        // (an own link, which the app opens as a new article) and one to another site.
        Answer ArticlePage(Article a)
        {
            var related = newest.FirstOrDefault(o => o.Section == a.Section && o.Published < a.Published)
                ?? newest.First(o => o.Section == a.Section && o != a);
            var body = new StringBuilder("<article>\n");
            if (a.SuperTitle != null)
                body.Append($"<p class=\"supertitle\">{E(a.SuperTitle)}</p>\n");
            body.Append($"<h1>{E(a.Title)}</h1>\n<p class=\"meta\">{E(a.SectionTitle)}");
            if (a.Author != null)
                body.Append(" · " + E(a.Author));
            body.Append($" · {a.Published.ToLocalTime():dd/MM/yyyy HH:mm}</p>\n<img src=\"{a.Image}\" alt=\"\">\n<p>{E(a.Summary)}</p>\n");
            body.Append($"<p>Διαβάστε ακόμη: <a href=\"{related.Link}\">{E(related.Title)}</a></p>\n");
            body.Append("<p>Πηγή: <a href=\"https://www.news-agency.example/\">Πρακτορείο ειδήσεων</a></p>\n</article>");
            return Html(a.Title, body.ToString());
        }

        // Accents, case and final sigma do not matter to the search.
        static string Fold(string text) =>
            new string(text.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray())
                .ToLowerInvariant().Replace('ς', 'σ');

        // The search page: articles whose title or section has every word of q, newest first, 20
        // at most, each behind a Google redirect link as the site's search engine gives them.
        Answer Search(string q)
        {
            var body = new StringBuilder("<form action=\"/search/\"><input type=\"hidden\" name=\"lorrotraapp\" value=\"true\">"
                + $"<input name=\"q\" value=\"{E(q ?? "")}\"><button>Αναζήτηση</button></form>\n");
            if (!string.IsNullOrWhiteSpace(q))
            {
                var words = Fold(q).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var found = newest.Where(a => a.Type == "news" && words.All(Fold(a.Title + " " + a.SectionTitle).Contains)).Take(20).ToList();
                if (found.Count == 0)
                    body.Append("<p>Δεν βρέθηκαν αποτελέσματα.</p>");
                else
                {
                    body.Append("<ol>\n");
                    foreach (var a in found)
                        body.Append($"<li><a href=\"https://www.google.com/url?q=https://www.newsportal.example{new Uri(a.Link).AbsolutePath}&amp;sa=U\">{E(a.Title)}</a> {a.Published.ToLocalTime():dd/MM/yyyy}</li>\n");
                    body.Append("</ol>");
                }
            }
            return Html("Αναζήτηση", body.ToString());
        }
    }
}
