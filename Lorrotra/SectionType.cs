/*
 * Enumerates the app's sections; values are implicit in declaration order, so inserting a member
 * shifts all later values.
 */
namespace Lorrotra
{
    public enum SectionType
    {
        Main,
        Flow,
        Politics,
        Society,
        Economy,
        Business,
        World,

        Opinions,
        PoliticalBackground,
        Health,
        Technology,
        Viral,
        Entertainment,
        Celebrities,
        Food,
        Lifeguide,
        Newspapers,
        Editor
    }
}
