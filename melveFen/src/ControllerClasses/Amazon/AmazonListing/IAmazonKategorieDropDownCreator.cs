/*
 * Builds the Amazon category drop-down as an array of DropdownValue entries.
 */
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IAmazonKategorieDropDownCreator
    {
        DropdownValue[] CreateDropDown();

    }
}
