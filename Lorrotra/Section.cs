/*
 * Describes the app's content sections, each pairing a section type and display title with the
 * page type that shows it. GetSections builds the fixed list once and caches it in a static field.
 * GetSection searches that list by type and falls back to an Editor section built on demand.
 * CreatePageInstanceOfSection then uses reflection to construct the page, passing the section
 * itself to the page's constructor.
 */
using System;
using System.Collections.Generic;

namespace Lorrotra
{
    public class Section : ISectionListDisplayable
    {
        public SectionType Type { get; }
        public string Title { get; }
        public Type PageType { get; }

        public Section(SectionType type, string title, Type pageType)
        {
            Type = type;
            Title = title;
            PageType = pageType;
        }

        /// <summary>
        /// Filled on the first GetSections call; every later call returns this same list instance,
        /// so any change made to it is seen by all callers.
        /// </summary>
        static List<Section> sections;
        public static List<Section> GetSections()
        {
            if(sections != null)
                return sections;
            sections = new List<Section>()
            {
                new Section( SectionType.Main, "ΚΕΝΤΡΙΚΗ", typeof(MainSectionPage)),
                new Section( SectionType.Flow, "ΡΟΗ ΕΙΔΗΣΕΩΝ", typeof(GenericSectionPage)),
                new Section( SectionType.Newspapers, "ΠΡΩΤΟΣΕΛΙΔΑ", typeof(NewspaperSectionPage)),
                new Section( SectionType.Politics, "ΠΟΛΙΤΙΚΗ", typeof(GenericSectionPage)),
                new Section( SectionType.Society, "ΚΟΙΝΩΝΙΑ", typeof(GenericSectionPage)),
                new Section( SectionType.Economy, "ΟΙΚΟΝΟΜΙΑ", typeof(GenericSectionPage)),
                new Section( SectionType.Business, "ΕΠΙΧΕΙΡΗΣΕΙΣ", typeof(GenericSectionPage)),
                new Section( SectionType.World, "ΚΟΣΜΟΣ", typeof(GenericSectionPage)),
                new Section( SectionType.Opinions, "ΓΝΩΜΕΣ", typeof(OpinionSectionPage)),
                new Section( SectionType.PoliticalBackground, "ΠΑΡΑΣΚΗΝΙΟ", typeof(PoliticalBackgroundSectionPage) ),
                new Section( SectionType.Technology, "ΤΕΧΝΟΛΟΓΙΑ", typeof(GenericSectionPage) ),
                new Section( SectionType.Health, "ΥΓΕΙΑ" , typeof(GenericSectionPage) ),
                new Section( SectionType.Viral, "VIRAL" , typeof(GenericSectionPage) ),
                new Section( SectionType.Entertainment, "ΨΥΧΑΓΩΓΙΑ" , typeof(GenericSectionPage) ),
                new Section( SectionType.Celebrities, "CELEBRITIES", typeof(GenericSectionPage) ),
                new Section( SectionType.Food, "ΦΑΓΗΤΟ", typeof(GenericSectionPage) ),
                new Section( SectionType.Lifeguide, "LIFE GUIDE", typeof(GenericSectionPage) )
            };
            return sections;
        }

        public static Section GetSection(SectionType sectionType)
        {
            // Linear search in list order; the first section whose Type matches is returned.
            foreach(var section in GetSections())
            {
                if(section.Type == sectionType)
                    return section;
            }
            // Editor is not in the cached list, so each request for it builds and returns a new
            // Section object.
            if(sectionType == SectionType.Editor)
            {
                return new Section(SectionType.Editor, "Editor", typeof(EditorSectionPage));
            }
            // Any other type missing from the list gives null, so callers must check before
            // passing the result to CreatePageInstanceOfSection.
            return null;            
        }

        public static SectionContentPage CreatePageInstanceOfSection(Section section)
        {            
            // Activator calls the PageType constructor that takes a single Section. It throws if
            // no such constructor exists, and the cast throws if the type does not derive from
            // SectionContentPage.
            return (SectionContentPage) Activator.CreateInstance( section.PageType, section );
        }  
    }
}
