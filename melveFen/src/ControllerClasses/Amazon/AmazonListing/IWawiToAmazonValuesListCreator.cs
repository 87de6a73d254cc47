/*
 * Builds the list of IWawiToAmazonValueColumnDefinitions rows as a SimpleDeltaBindingList.
 */
using melveFen.Models.MVCModels.Amazon.AmazonListing;
using prireTec.Collections;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IWawiToAmazonValuesListCreator
    {
        SimpleDeltaBindingList<IWawiToAmazonValueColumnDefinitions> CreateList();
    }
}
