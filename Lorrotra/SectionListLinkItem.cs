/*
 * Section list link: a title, its URL and two browser-choice flags.
 */
namespace Lorrotra
{
    public class SectionListLinkItem : ISectionListDisplayable
    {
		public string Title { get; set; }
		public string Url { get; set; }
		public bool ShouldLoadInSystemBrowser { get; set; }
		public bool ShouldLoadInAppBrowser { get; set; }
    }
}
