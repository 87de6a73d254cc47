/*
 * Produces the description text of an AmazonItem and holds two switches, an HTML remover and a
 * line break replacer. These switches can be turned on and off, queried, and saved. The factory
 * binds each instance to one IAmazonGroup, which is why the save methods take no arguments.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonProductDescriptionManager
    {
        string GetDescription(AmazonItem amazonItem);

        void ActivateHtmlRemover();
        void DeactivateHtmlRemover();

        void ActivateLineBreakReplacer();

        void DeactivateLineBreakReplacer();

        bool HasActiveHtmlRemover();

        bool HasActiveLineBreakReplacer();
        void SaveHtmlRemoverState();
        void SaveLineBreakReplacerState();

        void SaveDefaultValuesInUserSettings();
    }
}
