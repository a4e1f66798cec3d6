/*
 * Central data access for the news app: it maps each section type to a feed address, downloads and
 * parses feeds through NetworkManager and CommonFeedParser, and turns the parsed FeedEntry lists
 * into list items whose layout depends on the section's page type. GetFeed handles every feed
 * download, and its result carries the failure kind: null means a WebException, and an empty list
 * means any other error. Callers pass that null on or use it to skip a category. Newspaper front
 * pages come from a category list that changes on Sundays, and one aggregate category merges all
 * the others. The main-section fetch also stores the breaking-news article for later reads.
 */
using FFImageLoading;
using FFImageLoading.Transformations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Lorrotra
{
    public class ArticleManager
    {
        #region Singleton
        /// <summary>
        /// Lazily created instance; it stays null until Shared is first read.
        /// </summary>
        private static ArticleManager shared;
        /// <summary>
        /// Creates the instance on the first read and returns the same object on every later read,
        /// so state such as BreakingNewsArticle is shared by all callers.
        /// </summary>
        public static ArticleManager Shared
        {
            get
            {
                // Instantiate if it doesn't exist yet
                if (shared == null)
                {
                    shared = new ArticleManager();
                }

                return shared;
            }
        }
        #endregion






        #region Initialization
        /// <summary>
        /// Private, so Shared is the only way to get an instance.
        /// </summary>
        private ArticleManager()
        {
        }

        /// <summary>
        /// Every feed address here already has a query string, so parameters added later by
        /// GetUrlForSection and GetSectionArticles start with '&amp;' rather than '?'.
        /// </summary>
        private static readonly string MainFeedUrl = "https://dailyfeed.example/pool.xml?profile=mstat";
        private static readonly string TechnologyFeedUrl = "https://www.dailyfeed.example/technologia/latest.xml?profile=mstat&types=news";
        private static readonly string LifeGuideFeedUrl = "https://www.dailyfeed.example/life-guide/latest.xml?profile=mstat&types=news";

        /// <summary>
        /// Feed for the Newspapers section, chosen by GetUrlForSection like the other section
        /// feeds.
        /// </summary>
        private static readonly string NewspapersFeedUrl = "https://dailyfeed.example/newspapers/sport/?widget=rssfeed&view=feed&contentId=38291&rsspass=getfeed&version=light";

        #region Sections Urls

        // Flow
        private static readonly string FlowFeedUrl = "https://www.dailyfeed.example/latest.xml?profile=mstat&types=news";

        // Politics
        private static readonly string PoliticsFeedUrl = "https://www.dailyfeed.example/politiki/latest.xml?profile=mstat&types=news";

        // Society
        private static readonly string SocietyFeedUrl = "https://www.dailyfeed.example/koinonia/latest.xml?profile=mstat&types=news";

        // Economy
        private static readonly string EconomyFeedUrl = "https://www.dailyfeed.example/oikonomia/latest.xml?profile=mstat&types=news";

        // Business
        private static readonly string BusinessFeedUrl = "https://www.dailyfeed.example/epixeiriseis/latest.xml?profile=mstat&types=news";

        // World
        private static readonly string WorldFeedUrl = "https://www.dailyfeed.example/kosmos/latest.xml?profile=mstat&types=news";

        // Opinions
        private static readonly string OpinionsFeedUrl = "https://www.dailyfeed.example/gnomes/latest.xml?profile=mstat&types=news";

        // Political Background
        private static readonly string PoliticalBackgroundFeedUrl = "https://www.dailyfeed.example/politiko-paraskinio/latest.xml?profile=mstat&types=news";

        // Health
        private static readonly string HealthFeedUrl = "https://www.dailyfeed.example/ygeia/latest.xml?profile=mstat&types=news";

        // Viral
        private static readonly string ViralFeedUrl = "https://www.dailyfeed.example/viral/latest.xml?profile=mstat&types=news";

        // Entertainment
        private static readonly string EntertainmentFeedUrl = "https://www.dailyfeed.example/psixagogia/latest.xml?profile=mstat&types=news";

        // Celebrities
        private static readonly string CelebritiesFeedUrl = "https://www.dailyfeed.example/celebrities/latest.xml?profile=mstat&types=news";

        // Food
        private static readonly string FoodFeedUrl = "https://www.dailyfeed.example/food/latest.xml?profile=mstat&types=news";

        #endregion

        /// <summary>
        /// Evaluated once when the type is initialized: a URL scheme on iOS, and the dotted app
        /// identifier on other platforms.
        /// </summary>
        public static readonly string ObvatiaAppUrl = Device.OS == TargetPlatform.iOS ? "obvatia://" : "gr.obvatia";
        /// <summary>
        /// An App Store page address on iOS, and elsewhere the same identifier as ObvatiaAppUrl.
        /// </summary>
        public static readonly string ObvatiaStoreUrl = Device.OS == TargetPlatform.iOS ? "https://itunes.apple.com/gr/app/obvatia/idAPP_STORE_ID?mt=8" : "gr.obvatia";

        public static readonly string WeatherUrl = "https://www.deltiokairou.gr/";
        #endregion






        #region Newspapers

        /// <summary>
        /// The first entry has an empty feed address and stands for the merge of all the others.
        /// GetAllNewspaperCategoryArticles skips it because of that empty address, and
        /// GetNewspaperCategoryArticles recognises it by its title.
        /// </summary>
        NewspaperCategory[] weekdaysNewspaperCategories = new NewspaperCategory[] {
            new NewspaperCategory("Όλα τα Πρωτοσέλιδα", ""),
            new NewspaperCategory("Πολιτικές", "https://frontpages.example/public/xml/atom?widgetId=2"),
            new NewspaperCategory("Οικονομικές", "https://frontpages.example/public/xml/atom?widgetId=5"),
            new NewspaperCategory("Αθλητικές", "https://frontpages.example/public/xml/atom?widgetId=6"),
            new NewspaperCategory("Κυριακάτικες", "https://frontpages.example/public/xml/atom?widgetId=4"),
            new NewspaperCategory("Εβδομαδιαίες", "https://frontpages.example/public/xml/atom?widgetId=7"),
            new NewspaperCategory("Περιφέρεια", "https://frontpages.example/public/xml/atom?widgetId=8"),
            new NewspaperCategory("Free Press", "https://frontpages.example/public/xml/atom?widgetId=10"),
            new NewspaperCategory("Εβδομαδιαία Περιοδικά", "https://frontpages.example/public/xml/atom?widgetId=11"),
            new NewspaperCategory("Μηνιαία Περιοδικά", "https://frontpages.example/public/xml/atom?widgetId=12")
        };

        /// <summary>
        /// Sunday variant: the same aggregate first entry, the widgetId=4 category moved to second
        /// place, and the widgetId=2 and widgetId=5 categories left out.
        /// </summary>
        NewspaperCategory[] sundayNewspaperCategories = new NewspaperCategory[] {
            new NewspaperCategory("Όλα τα Πρωτοσέλιδα", ""),
            new NewspaperCategory("Κυριακάτικες", "https://frontpages.example/public/xml/atom?widgetId=4"),
            new NewspaperCategory("Αθλητικές", "https://frontpages.example/public/xml/atom?widgetId=6"),
            new NewspaperCategory("Εβδομαδιαίες", "https://frontpages.example/public/xml/atom?widgetId=7"),
            new NewspaperCategory("Περιφέρεια", "https://frontpages.example/public/xml/atom?widgetId=8"),
            new NewspaperCategory("Free Press", "https://frontpages.example/public/xml/atom?widgetId=10"),
            new NewspaperCategory("Εβδομαδιαία Περιοδικά", "https://frontpages.example/public/xml/atom?widgetId=11"),
            new NewspaperCategory("Μηνιαία Περιοδικά", "https://frontpages.example/public/xml/atom?widgetId=12")
        };

        public NewspaperCategory[] NewspaperCategories
        {
            get
            {
                // Uses the device's local clock, so the result switches at local midnight into and
                // out of Sunday. A page that already holds an array keeps it until it reads the
                // property again.
                return DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? sundayNewspaperCategories : weekdaysNewspaperCategories;
            }
        }
        #endregion

        #region Main Section Articles
        /// <summary>
        /// Set only by GetMainSectionArticles. It stays null until that method builds a model for
        /// the first time, and each later build overwrites it.
        /// </summary>
        public FeedEntry BreakingNewsArticle { get; private set; }

        public async Task<Models.MainSectionArticles> GetMainSectionArticles()
        {
            // The three feeds are awaited one after another, not in parallel, so the total wait is
            // the sum of the three downloads.
            var mainFeed = await GetFeed(MainFeedUrl);
            var technologyFeed = await GetFeed(TechnologyFeedUrl);
            var lifeguideFeed = await GetFeed(LifeGuideFeedUrl);

            // Null is returned only when all three downloads hit a network error. If any feed came
            // back, even empty, the model is built and the failed feeds are passed to it as null.
            if (mainFeed == null && technologyFeed == null && lifeguideFeed == null)
                return null;

            var mainSectionArticles = new Models.MainSectionArticles(mainFeed, technologyFeed, lifeguideFeed);
            // Stored so other code can read it later through the BreakingNewsArticle property.
            BreakingNewsArticle = mainSectionArticles.BreakingNewsArticle;

            return mainSectionArticles;
        }
        #endregion

        #region Get Sections Artticles

        public async Task<List<BaseListItem>> GetSectionArticles(Section section, int page = 0)
        {
            // A null section is a caller error. Unknown section types are not, and they yield an
            // empty list below.
            if (section == null)
                throw new ArgumentNullException("Argument [section] cannot be NULL.");

            var url = GetUrlForSection(section);

            // No feed address for this section type, so the method returns an empty list that
            // looks the same as a section with no articles.
            if (url == null)
                return new List<BaseListItem>();

            // Page 0 means the first page and adds nothing. Example: Politics with page 2 requests
            // the politics address followed by '&page=2', and Flow with page 2 ends in
            // '&items=40&page=2'.
            if (page != 0)
                url = url + string.Format("&page={0}", page);

            var feed = await GetFeed(url, page);
            // Null here comes from a network error in GetFeed and is passed on, so callers can
            // tell it apart from an empty result.
            if (feed == null)
                return null;

            return NormalizeFeed(section, feed);
        }

        public async Task<List<BaseListItem>> GetAllNewspaperCategoryArticles()
        {
            // Results are collected in the order of the category array.
            var feeds = new List<BaseListItem>();
            var categories = NewspaperCategories;

            foreach (var category in categories)
            {
                // Skipping the entry with an empty address keeps this method from calling itself
                // again through GetNewspaperCategoryArticles.
                if (!string.IsNullOrEmpty(category.FeedUrl))
                {
                    var categoryFeeds = await GetNewspaperCategoryArticles(category);
                    // A category whose download failed with a network error is left out, and the
                    // merge goes on with the rest.
                    if (categoryFeeds != null)
                    {
                        // Concat followed by ToList builds a new list holding everything gathered
                        // so far, once for each category that returned a list.
                        feeds = feeds.Concat(categoryFeeds).ToList();
                    }
                }
            }

            // An empty merge is reported as null, the same value a single category returns on a
            // network failure.
            return feeds.Count > 0 ? feeds : null;
        }

        public async Task<List<BaseListItem>> GetNewspaperCategoryArticles(NewspaperCategory category)
        {
            if (category == null)
                throw new ArgumentNullException("Argument [category] cannot be NULL.");

            // The aggregate entry is matched by its exact title, not by its empty address. Both
            // category arrays contain this title.
            if (category.Title == "Όλα τα Πρωτοσέλιδα")
                return await GetAllNewspaperCategoryArticles();

            // Goes through GetFeed, so a network error yields null and any other error yields an
            // empty list.
            var feed = await GetFeed(category.FeedUrl);

            // An empty feed gives an empty list, while a failed download gives null.
            if (feed != null)
                return NormalizeNewspaperFeed(feed);

            return null;
        }

        /// <summary>
        /// Maps a section type to its feed address. Any type without a case returns null, which
        /// GetSectionArticles turns into an empty list.
        /// </summary>
        private string GetUrlForSection(Section section)
        {
            switch (section.Type)
            {
                case SectionType.Flow:
                    // Only the Flow feed asks for a fixed item count, 40.
                    return FlowFeedUrl + "&items=40";

                case SectionType.Politics:
                    return PoliticsFeedUrl;

                case SectionType.Society:
                    return SocietyFeedUrl;

                case SectionType.Economy:
                    return EconomyFeedUrl;

                case SectionType.Business:
                    return BusinessFeedUrl;

                case SectionType.World:
                    return WorldFeedUrl;

                case SectionType.Opinions:
                    return OpinionsFeedUrl;

                case SectionType.PoliticalBackground:
                    return PoliticalBackgroundFeedUrl;

                case SectionType.Health:
                    return HealthFeedUrl;

                // Technology and Lifeguide reuse the same addresses that GetMainSectionArticles
                // loads.
                case SectionType.Technology:
                    return TechnologyFeedUrl;

                case SectionType.Viral:
                    return ViralFeedUrl;

                case SectionType.Entertainment:
                    return EntertainmentFeedUrl;

                case SectionType.Celebrities:
                    return CelebritiesFeedUrl;

                case SectionType.Food:
                    return FoodFeedUrl;

                case SectionType.Lifeguide:
                    return LifeGuideFeedUrl;

                case SectionType.Newspapers:
                    return NewspapersFeedUrl;

                default:
                    return null;
            }
        }

        #endregion

        #region Feeds

        public async Task<List<FeedEntry>> GetFeed(string feedUrl, int page = 0)
        {
            try
            {
                // Downloads the raw feed text through the shared NetworkManager instance.
                var content = await NetworkManager.Shared.GetFeed(feedUrl);

                var parser = new CommonFeedParser();
                // CommonFeedParser catches its own errors and returns an empty list for content it
                // cannot read. A malformed feed therefore arrives here as an empty list, not as an
                // exception.
                return parser.Parse(content);
            }
            catch (WebException)
            {
                // Null marks a network failure. GetMainSectionArticles, GetSectionArticles and the
                // newspaper methods either pass it on or use it to skip a category.
                return null;
            }
            catch (Exception)
            {
                // Any other error becomes an empty list, so callers handle it like a feed with no
                // entries.
                return new List<FeedEntry>();
            }
        }
        #endregion

        #region Utilities

        private List<BaseListItem> NormalizeFeed(Section section, List<FeedEntry> feed)
        {
            // An empty feed returns a new empty list right away, whatever the page type.
            if (feed.Count == 0)
                return new List<BaseListItem>();

            // The section's page type, not its section type, decides the layout. A page type not
            // listed here falls through to an empty list.
            if (section.PageType == typeof(GenericSectionPage))
            {
                return NormalizeGenericFeed(feed);
            }
            else if (section.PageType == typeof(NewspaperSectionPage))
            {
                return NormalizeNewspaperFeed(feed);
            }
            else if (section.PageType == typeof(OpinionSectionPage))
            {
                return NormalizeOpinionFeed(feed);
            }
            else if (section.PageType == typeof(PoliticalBackgroundSectionPage))
            {
                return NormalizePoliticalBackgroundFeed(feed);
            }
            else if (section.PageType == typeof(StreamPage))
            {
                return NormalizeStreamFeed(feed);
            }

            return new List<BaseListItem>();
        }

        private List<BaseListItem> NormalizeGenericFeed(List<FeedEntry> feed)
        {
            var normalizedFeed = new List<BaseListItem>();

            for (int i = 0; i < feed.Count; i++)
            {
                FeedEntry entry = feed[i];

                // Index 0 and every multiple of 4 get the large-image layout, and all other
                // entries get the small one. For six entries the layout is large, small, small,
                // small, large, small.
                if (i == 0 || i % 4 == 0)
                {
                    normalizedFeed.Add(new Models.CommonArticleListItem(Models.CommonArticleListItem.ArticleType.LargeImage, entry));
                }
                else
                {
                    normalizedFeed.Add(new Models.CommonArticleListItem(Models.CommonArticleListItem.ArticleType.SmallImage, entry));
                }
            }

            return normalizedFeed;
        }

        /// <summary>
        /// Every entry gets the large-image layout, in feed order. Used for the Newspapers section
        /// page and for both newspaper category methods.
        /// </summary>
        private List<BaseListItem> NormalizeNewspaperFeed(List<FeedEntry> feed)
        {
            var normalizedFeed = new List<BaseListItem>();

            for (int i = 0; i < feed.Count; i++)
            {
                FeedEntry entry = feed[i];
                normalizedFeed.Add(new Models.CommonArticleListItem(Models.CommonArticleListItem.ArticleType.LargeImage, entry));
            }

            return normalizedFeed;
        }

        /// <summary>
        /// The same one-to-one large-image mapping as the newspaper layout.
        /// </summary>
        private List<BaseListItem> NormalizeOpinionFeed(List<FeedEntry> feed)
        {
            var normalizedFeed = new List<BaseListItem>();

            for (int i = 0; i < feed.Count; i++)
            {
                FeedEntry entry = feed[i];
                normalizedFeed.Add(new Models.CommonArticleListItem(Models.CommonArticleListItem.ArticleType.LargeImage, entry));
            }

            return normalizedFeed;
        }

        /// <summary>
        /// Also maps each entry to a large-image item, keeping feed order.
        /// </summary>
        private List<BaseListItem> NormalizePoliticalBackgroundFeed(List<FeedEntry> feed)
        {
            var normalizedFeed = new List<BaseListItem>();

            for (int i = 0; i < feed.Count; i++)
            {
                FeedEntry entry = feed[i];
                normalizedFeed.Add(new Models.CommonArticleListItem(Models.CommonArticleListItem.ArticleType.LargeImage, entry));
            }

            return normalizedFeed;
        }

        /// <summary>
        /// Each entry becomes a stream-layout item, keeping feed order.
        /// </summary>
        private List<BaseListItem> NormalizeStreamFeed(List<FeedEntry> feed)
        {
            var normalizedFeed = new List<BaseListItem>();

            for (int i = 0; i < feed.Count; i++)
            {
                FeedEntry entry = feed[i];
                normalizedFeed.Add(new Models.CommonArticleListItem(Models.CommonArticleListItem.ArticleType.Stream, entry));
            }

            return normalizedFeed;
        }

        /// <summary>
        /// Fetches a single article through NetworkManager using the absolute form of the address,
        /// and lets the caller's parser decide the result type. Returns the first parsed item, or
        /// null when the parser yields none. Unlike GetFeed, network errors and all other errors
        /// reach the caller.
        /// </summary>
        public async Task<T> GetArticle<T>(Uri articleUri, IXmlParser<T> parser) where T : class
        {
            try
            {
                var content = await NetworkManager.Shared.GetFeed(articleUri.AbsoluteUri);

                return parser.Parse(content).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adds the in-app marker once; a URL that already contains it is returned unchanged. For
        /// example, "a/b" becomes "a/b?lorrotraapp=true", and "a/b?x=1" becomes
        /// "a/b?x=1&amp;lorrotraapp=true".
        /// </summary>
        public string ConvertDesktopUrlToMobileAppUrl(string desktopUrl)
        {
            var mobileAppUrl = desktopUrl;

            // The marker check is a plain substring test, so it also matches when that text
            // appears anywhere else in the address.
            if (!mobileAppUrl.Contains("lorrotraapp=true"))
            {
                var urlparameterdelimeter = mobileAppUrl.Contains("?") ? "&" : "?";
                mobileAppUrl = mobileAppUrl + urlparameterdelimeter + "lorrotraapp=true";
            }

            return mobileAppUrl;
        }
        #endregion
    }
}
