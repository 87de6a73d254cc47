/*
 * Controller for fictional variations: it is given a group, reports whether a view is active and
 * whether variation themes are empty, then adds the user input and new mappings.
 */
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IFictionalVariationController
    {
        void SetAmazonGroup(IAmazonGroup amazonGroup);
        bool HasActiveView();
        bool IsVariationThemesEmpty();
        void AddUserInputToArtikel();
        void AddNewMappingsToDatabase();
    }
}
