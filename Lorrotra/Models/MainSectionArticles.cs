/*
 * Turns flat feed entries into the ordered rows of the main section. The constructor first routes
 * each main-feed entry by its Group into a single-slot field or a list through assignEntry, copies
 * at most three entries each from the life and technology feeds, then walks a fixed block order
 * appending date, header, article and ad rows to Articles. Single slots keep their group's last
 * entry; lists keep feed order and each block shows only its first few. Four ad rows each follow a
 * group of blocks and appear only if that group added something. BreakingNewsArticle stays apart
 * and never enters Articles.
 */
using Lorrotra.Managers;
using System;
using System.Collections.Generic;

namespace Lorrotra.Models
{
    public class MainSectionArticles
    {
        /// <summary>
        /// Holds the Main15 entry, the last one if the feed has several, or null; it is not turned
        /// into a row.
        /// </summary>
        public FeedEntry BreakingNewsArticle { get; private set; }
        /// <summary>
        /// Built once by the constructor; the date row is added unconditionally, so a finished
        /// instance never has an empty list.
        /// </summary>
        public List<BaseListItem> Articles { get; private set; }

        private const bool ShouldAddMissingArticles = false;

        private DateTime dateWidget;

        /// <summary>
        /// Main9 entry; when set it becomes the first header row, in the BiggerStory style.
        /// </summary>
        private FeedEntry biggerStoryWidget;
        /// <summary>
        /// Top2 entry; when set it takes the Black style and pushes the first central article to
        /// the Central style.
        /// </summary>
        private FeedEntry bigStoryWidget;
        /// <summary>
        /// Top1 entries in feed order; index 0 is placed before secondCentralArticleWidget and the
        /// rest after it.
        /// </summary>
        private List<FeedEntry> centralArticlesWidget;
        /// <summary>
        /// Top3 entry, placed between the first and the remaining central articles.
        /// </summary>
        private FeedEntry secondCentralArticleWidget;
        /// <summary>
        /// Main14 entry, the last header row of the top block.
        /// </summary>
        private FeedEntry mainArticleWidget;

        /// <summary>
        /// Main13 entry, shown as the first row after the top block's ad.
        /// </summary>
        private FeedEntry advertorialImageWidget;
        /// <summary>
        /// Main12 entries; nothing from this list is shown unless there are at least two.
        /// </summary>
        private List<FeedEntry> advertorialArticlesWidget;

        /// <summary>
        /// Main10 entries for the politics block; at most five are shown.
        /// </summary>
        private List<FeedEntry> politicalArticlesWidget;
        /// <summary>
        /// Top5 entry, added after the politics block even when that block is empty.
        /// </summary>
        private FeedEntry politicalBackstageWidget;
        /// <summary>
        /// Main5 entries; at most five are shown.
        /// </summary>
        private List<FeedEntry> economyArticlesWidget;

        /// <summary>
        /// Main2 entries; at most three are shown.
        /// </summary>
        private List<FeedEntry> bussinessArticlesWidget;
        /// <summary>
        /// Main1 entries; up to three opinion rows are shown.
        /// </summary>
        private List<FeedEntry> opinionArticlesWidget;
        /// <summary>
        /// Main3 entries; at most five are shown.
        /// </summary>
        private List<FeedEntry> societyArticlesWidget;
        /// <summary>
        /// Main4 entries; at most five are shown.
        /// </summary>
        private List<FeedEntry> worldArticlesWidget;

        /// <summary>
        /// Filled from the technology feed rather than by assignEntry, and capped at three when
        /// copied.
        /// </summary>
        private List<FeedEntry> technologyArticlesWidget;
        /// <summary>
        /// Main7 entries; at most five are shown.
        /// </summary>
        private List<FeedEntry> entertainmentArticlesWidget;
        /// <summary>
        /// Main6 entries; at most five are shown.
        /// </summary>
        private List<FeedEntry> celebritiesArticlesWidget;
        /// <summary>
        /// Main8 entries; at most three are shown.
        /// </summary>
        private List<FeedEntry> viralArticlesWidget;
        /// <summary>
        /// Filled from the life feed rather than by assignEntry, and capped at three when copied.
        /// </summary>
        private List<FeedEntry> lifeArticlesWidget;
        /// <summary>
        /// Main11 entries; up to three are shown as large-image rows near the end.
        /// </summary>
        private List<FeedEntry> advertorialArticlesPart2Widget;
        /// <summary>
        /// Right1 entries; up to five are shown.
        /// </summary>
        private List<FeedEntry> worthReadingArticlesWidget;
        /// <summary>
        /// Right2 entries; up to five are shown.
        /// </summary>
        private List<FeedEntry> facesArticlesWidget;

        /// <summary>
        /// Any feed may be null or empty, but each main-feed entry must be non-null because
        /// assignEntry reads its Group; a null main feed still yields the date row plus any life
        /// and technology rows and the ad that follows technology.
        /// </summary>
        public MainSectionArticles(List<FeedEntry> mainFeed, List<FeedEntry> technologyFeed, List<FeedEntry> lifeFeed)
        {
            // Elements
            centralArticlesWidget = new List<FeedEntry>();
            // All lists exist before routing starts, since assignEntry appends to them and every
            // block below reads Count without a null check.
            advertorialArticlesWidget = new List<FeedEntry>();
            politicalArticlesWidget = new List<FeedEntry>();
            economyArticlesWidget = new List<FeedEntry>();

            bussinessArticlesWidget = new List<FeedEntry>();
            opinionArticlesWidget = new List<FeedEntry>();
            societyArticlesWidget = new List<FeedEntry>();
            worldArticlesWidget = new List<FeedEntry>();

            technologyArticlesWidget = new List<FeedEntry>();
            entertainmentArticlesWidget = new List<FeedEntry>();
            celebritiesArticlesWidget = new List<FeedEntry>();
            viralArticlesWidget = new List<FeedEntry>();
            lifeArticlesWidget = new List<FeedEntry>();
            advertorialArticlesPart2Widget = new List<FeedEntry>();
            worthReadingArticlesWidget = new List<FeedEntry>();
            facesArticlesWidget = new List<FeedEntry>();

            // Routing finishes before any row is built, so row order comes from the block order
            // below, not from the order of entries in the feed.
            if (mainFeed != null && mainFeed.Count > 0)
            {
                foreach (var entry in mainFeed)
                {
                    assignEntry(entry);
                }
            }

            if (lifeFeed != null && lifeFeed.Count > 0)
            {
                // Copies at most the first three life entries; a feed of five adds indices 0, 1
                // and 2 and ignores the rest.
                for (int i = 0; i < 3 && i < lifeFeed.Count; i++)
                {
                    this.lifeArticlesWidget.Add(lifeFeed[i]);
                }
            }

            if (technologyFeed != null && technologyFeed.Count > 0)
            {
                // Same cap of three for technology, so the technology block's own limit of three
                // rows never drops an entry.
                for (int i = 0; i < 3 && i < technologyFeed.Count; i++)
                {
                    this.technologyArticlesWidget.Add(technologyFeed[i]);
                }
            }

            // Each flag records whether a group of blocks added rows and decides whether the ad
            // row after that group is added.
            bool hasCentralItems = false;
            bool hasPoliticalItems = false;
            bool hasBussinessItems = false;
            bool hasSoftItems = false;

            this.Articles = new List<BaseListItem>();

            // Date
            this.Articles.Add(new DateListItem(DateTime.Now));

            // Main
            if (biggerStoryWidget != null)
            {
                // The top block adds headers in this order: bigger story, big story, first
                // central, second central, remaining centrals, main article; each is skipped when
                // its slot is empty.
                this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.BiggerStory, biggerStoryWidget));
                hasCentralItems = true;
            }

            if (this.bigStoryWidget != null)
            {
                this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.Black, bigStoryWidget));
                hasCentralItems = true;
            }

            if (this.centralArticlesWidget.Count > 0)
            {
                // The first central article gets the Black style only without a big story, so the
                // top block never holds more than one Black header.
                if (this.bigStoryWidget != null)
                {
                    this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.Central, this.centralArticlesWidget[0]));
                }
                else
                {
                    this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.Black, this.centralArticlesWidget[0]));
                }

                hasCentralItems = true;
            }

            if (this.secondCentralArticleWidget != null)
            {
                this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.Central, this.secondCentralArticleWidget));
                hasCentralItems = true;
            }

            if (this.centralArticlesWidget.Count > 1)
            {
                // Starts at index 1 because index 0 was placed before the Top3 entry; with three
                // Top1 entries and a Top3 entry the order is Top1[0], Top3, Top1[1], Top1[2].
                for (int i = 1; i < this.centralArticlesWidget.Count; i++)
                {
                    this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.Central, this.centralArticlesWidget[i]));
                }
                hasCentralItems = true;
            }

            if (this.mainArticleWidget != null)
            {
                this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.Main, this.mainArticleWidget));
                hasCentralItems = true;
            }

            if (hasCentralItems)
            {
                // First ad row, present only when the top block added at least one header.
                this.Articles.Add(new AdListItem("/AD_NETWORK_ID/Lorrotraapp_HP_300x250"));
            }

            // Advertorials
            if (this.advertorialImageWidget != null)
            {
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.AdvertorialImage, this.advertorialImageWidget));
                // Advertorial rows set the political flag, so they alone are enough for the second
                // ad row.
                hasPoliticalItems = true;
            }

            // A lone Main12 entry is not shown at all, because the paired row needs two.
            if (this.advertorialArticlesWidget.Count > 1)
            {
                this.Articles.Add(new MainSectionAdvertorialArticleListItem(
                    this.advertorialArticlesWidget[0],
                    this.advertorialArticlesWidget[1]));

                // Indices 2 to 5 alternate small image at even and no image at odd indices; with
                // seven entries that gives 2 small, 3 none, 4 small, 5 none, and index 6 is left
                // out.
                for (int i = 2; i < 6 && i < this.advertorialArticlesWidget.Count; i++)
                {
                    if (i % 2 == 0)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.advertorialArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.advertorialArticlesWidget[i]));
                    }
                }

                hasPoliticalItems = true;
            }

            // Political
            if (this.politicalArticlesWidget.Count > 0)
            {
                // Section blocks share one shape: a section header, a large-image lead, then up to
                // four rows alternating small image at odd and no image at even indices; three
                // entries give large, small, none.
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Politics)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.politicalArticlesWidget[0]));

                hasPoliticalItems = true;

                for (int i = 1; i < 5 && i < this.politicalArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.politicalArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.politicalArticlesWidget[i]));
                    }
                }
            }

            // The backstage row does not depend on the politics list and still sets the political
            // flag.
            if (this.politicalBackstageWidget != null)
            {
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.PoliticalBackstageArticle, this.politicalBackstageWidget));
                hasPoliticalItems = true;
            }

            // Society summary
            if (this.societyArticlesWidget.Count > 0)
            {
                // Society comes before economy here even though their groups are Main3 and Main5;
                // both follow the politics shape.
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Society)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.societyArticlesWidget[0]));

                hasPoliticalItems = true;

                for (int i = 1; i < 5 && i < this.societyArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.societyArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.societyArticlesWidget[i]));
                    }
                }
            }

            // Economy summary
            if (this.economyArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Economy)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.economyArticlesWidget[0]));

                hasPoliticalItems = true;

                for (int i = 1; i < 5 && i < this.economyArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.economyArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.economyArticlesWidget[i]));
                    }
                }
            }

            // Opinions
            if (this.opinionArticlesWidget.Count > 0)
            {
                // Opinion block: a header, up to three opinion rows, then a footer with a fixed
                // label; header and footer both refer to the Opinions section.
                this.Articles.Add(new MainSectionOpinionHeaderListItem());

                for (int i = 0; i < 3 && i < this.opinionArticlesWidget.Count; i++)
                {
                    this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.OpinionArticle, this.opinionArticlesWidget[i]));
                }

                this.Articles.Add(new MainSectionOpinionsFooterListItem("ΠΕΡΙΣΣΟΤΕΡΕΣ ΓΝΩΜΕΣ"));

                hasPoliticalItems = true;
            }

            if (hasPoliticalItems)
            {
                // Second ad row, present if any advertorial, politics, backstage, society, economy
                // or opinion row was added.
                this.Articles.Add(new AdListItem("/AD_NETWORK_ID/Lorrotraapp_HP_300x250_b"));
            }

            // Bussiness summary
            if (this.bussinessArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Business)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.bussinessArticlesWidget[0]));

                hasBussinessItems = true;

                // Only indices 1 and 2 follow the lead, so a business block has at most one
                // small-image and one no-image row.
                for (int i = 1; i < 3 && i < this.bussinessArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.bussinessArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.bussinessArticlesWidget[i]));
                    }
                }
            }

            if (hasBussinessItems)
            {
                // Third ad row depends on the business block alone.
                this.Articles.Add(new AdListItem("/AD_NETWORK_ID/Lorrotraapp_HP_300x250_c"));
            }

            // World summary
            if (this.worldArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.World)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.worldArticlesWidget[0]));

                // World, technology, entertainment, celebrities and viral all set the soft flag
                // for the fourth ad row.
                hasSoftItems = true;

                for (int i = 1; i < 5 && i < this.worldArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.worldArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.worldArticlesWidget[i]));
                    }
                }
            }

            // Tecnology
            if (this.technologyArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Technology)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.technologyArticlesWidget[0]));

                hasSoftItems = true;

                // At most three rows, matching the cap applied when the technology feed was
                // copied.
                for (int i = 1; i < 3 && i < this.technologyArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.technologyArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.technologyArticlesWidget[i]));
                    }
                }
            }

            // Entertainment summary
            if (this.entertainmentArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Entertainment)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.entertainmentArticlesWidget[0]));

                hasSoftItems = true;

                for (int i = 1; i < 5 && i < this.entertainmentArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.entertainmentArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.entertainmentArticlesWidget[i]));
                    }
                }
            }

            // Celebrities summary
            if (this.celebritiesArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Celebrities)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.celebritiesArticlesWidget[0]));

                hasSoftItems = true;

                for (int i = 1; i < 5 && i < this.celebritiesArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.celebritiesArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.celebritiesArticlesWidget[i]));
                    }
                }
            }

            // Viral summary
            if (this.viralArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Viral)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.viralArticlesWidget[0]));

                hasSoftItems = true;

                // Viral, like business, shows at most three rows.
                for (int i = 1; i < 3 && i < this.viralArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.viralArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetNoImage, this.viralArticlesWidget[i]));
                    }
                }
            }

            if (hasSoftItems)
            {
                // Fourth ad row; the blocks after it set no flag, so no later ad row is added.
                this.Articles.Add(new AdListItem("/AD_NETWORK_ID/Lorrotraapp_HP_300x250_d"));
            }

            // Life
            if (this.lifeArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionArticleHeaderListItem(Section.GetSection(SectionType.Lifeguide)));
                this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.lifeArticlesWidget[0]));

                // After the lead, the remaining life rows all use small images instead of
                // alternating.
                for (int i = 1; i < 3 && i < this.lifeArticlesWidget.Count; i++)
                {
                    this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.lifeArticlesWidget[i]));
                }
            }

            // Advertorials
            if (this.advertorialArticlesPart2Widget.Count > 0)
            {
                // Second advertorial block, fed by Main11, uses a header with a fixed label and up
                // to three large-image rows.
                this.Articles.Add(new MainSectionAlternativeArticleHeaderListItem("ADVERTORIAL"));

                for (int i = 0; i < 3 && i < this.advertorialArticlesPart2Widget.Count; i++)
                {
                    this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.advertorialArticlesPart2Widget[i]));
                }
            }

            // Worth reading
            if (this.worthReadingArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionAlternativeArticleHeaderListItem("ΑΞΙΖΕΙ ΝΑ ΔΙΑΒΑΣΕΙΣ"));
                // Worth reading and faces lead with a Black header row, then alternate small image
                // at odd indices and large image with a top border at even ones; five entries give
                // Black, small, large, small, large.
                this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.Black, this.worthReadingArticlesWidget[0]));

                for (int i = 1; i < 5 && i < this.worthReadingArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.worthReadingArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.worthReadingArticlesWidget[i], true));
                    }
                }
            }

            // Faces
            if (this.facesArticlesWidget.Count > 0)
            {
                this.Articles.Add(new MainSectionAlternativeArticleHeaderListItem("ΠΡΟΣΩΠΑ"));
                // Same layout as worth reading, fed by Right2 entries.
                this.Articles.Add(new MainSectionHeaderArticleListItem(HeaderArticleType.Black, this.facesArticlesWidget[0]));

                for (int i = 1; i < 5 && i < this.facesArticlesWidget.Count; i++)
                {
                    if (i % 2 == 1)
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetSmallImage, this.facesArticlesWidget[i]));
                    }
                    else
                    {
                        this.Articles.Add(new MainSectionArticleListItem(MainSectionFeedEntryType.ArticleWidgetLargeImage, this.facesArticlesWidget[i], true));
                    }
                }
            }
        }

        /// <summary>
        /// Routes one entry by Group: single-slot groups overwrite their field, so the last entry
        /// wins, and list groups append in feed order. Every Group member has a case; any other
        /// numeric value is ignored.
        /// </summary>
        private void assignEntry(FeedEntry entry)
        {
            switch (entry.Group)
            {
                case Group.Top1:
                    this.centralArticlesWidget.Add(entry);
                    break;
                case Group.Top2:
                    this.bigStoryWidget = entry;
                    break;
                case Group.Top3:
                    this.secondCentralArticleWidget = entry;
                    break;
                case Group.Top5:
                    this.politicalBackstageWidget = entry;
                    break;
                case Group.Main1:
                    this.opinionArticlesWidget.Add(entry);
                    break;
                case Group.Main2:
                    this.bussinessArticlesWidget.Add(entry);
                    break;
                case Group.Main3:
                    this.societyArticlesWidget.Add(entry);
                    break;
                case Group.Main4:
                    this.worldArticlesWidget.Add(entry);
                    break;
                case Group.Main5:
                    this.economyArticlesWidget.Add(entry);
                    break;
                case Group.Main6:
                    this.celebritiesArticlesWidget.Add(entry);
                    break;
                case Group.Main7:
                    this.entertainmentArticlesWidget.Add(entry);
                    break;
                case Group.Main8:
                    this.viralArticlesWidget.Add(entry);
                    break;
                case Group.Main9:
                    // Main9 feeds the bigger-story slot, which is shown ahead of the Top2 big
                    // story.
                    this.biggerStoryWidget = entry;
                    break;
                case Group.Main10:
                    this.politicalArticlesWidget.Add(entry);
                    break;
                case Group.Main11:
                    this.advertorialArticlesPart2Widget.Add(entry);
                    break;
                case Group.Main12:
                    this.advertorialArticlesWidget.Add(entry);
                    break;
                case Group.Main13:
                    this.advertorialImageWidget = entry;
                    break;
                case Group.Main14:
                    this.mainArticleWidget = entry;
                    break;
                case Group.Main15:
                    // Main15 only sets BreakingNewsArticle and never becomes a row.
                    this.BreakingNewsArticle = entry;
                    break;
                case Group.Right1:
                    this.worthReadingArticlesWidget.Add(entry);
                    break;
                case Group.Right2:
                    this.facesArticlesWidget.Add(entry);
                    break;
            }
        }

        /// <summary>
        /// Returns a randomly chosen element, or null for a null or empty list; Next(Count) gives
        /// an index from 0 to Count - 1.
        /// </summary>
        private FeedEntry ChooseRandomEntry(List<FeedEntry> entries)
        {
            if (entries != null && entries.Count > 0)
            {
                // Each call seeds a new generator from the current tick count narrowed to int, so
                // calls within the same tick get the same index for lists of equal size.
                int index = new Random((int)DateTime.Now.Ticks).Next(entries.Count);
                return entries[index];
            }
            else
            {
                return null;
            }
        }
    }
}
