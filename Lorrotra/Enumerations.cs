/*
 * Holds enums for analytics categories and screen names, for what happens when an advertorial is
 * opened, and for the Group slot that decides where a main-feed entry lands.
 */
namespace Lorrotra
{
    public enum AnalyticsTrackingCategories
    {
        Section,
        Article,
        Carousel,
        Radio
    }

    public enum AnalyticsScreenNames
    {
        Settings,
        Newsletter,
        TermsAndConditions,
        About
    }

    public enum AdvertorialOpenAction
    {
        OpenInCarousel,
        OpenInNewWebViewPage,
        OpenInSystemBrowser,
        NoAction
    }

    /// <summary>
    /// Values are implicit, so Top5 is 3 and Main1 is 4, and inserting a member shifts every later
    /// value.
    /// </summary>
    public enum Group
    {
        Top1,
        Top2,
        Top3,
        Top5,
        Main1,
        Main2,
        Main3,
        Main4,
        Main5,
        Main6,
        Main7,
        Main8,
        Main9,
        Main10,
        Main11,
        Main12,
        Main13,
        Main14,
        Main15,
        Right1,
        Right2
    }
}
