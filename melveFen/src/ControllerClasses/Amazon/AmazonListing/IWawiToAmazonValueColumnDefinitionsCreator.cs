/*
 * Creates IWawiToAmazonValueColumnDefinitions rows, either empty for a new entry or filled from an
 * existing mapping row.
 */
using melveFen.Models.MVCModels.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IWawiToAmazonValueColumnDefinitionsCreator
    {
        IWawiToAmazonValueColumnDefinitions CreateEmpty();
        IWawiToAmazonValueColumnDefinitions CreateFor(IjtlPf_amazon_mapping_variationswerte variationswert);
    }
}
