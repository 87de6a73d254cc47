using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Models.MVCModels.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Creates the rows of the value mappings; a row names its category by the group's product type.
    /// </summary>
    public class WawiToAmazonValueColumnDefinitionsCreator : IWawiToAmazonValueColumnDefinitionsCreator
    {
        private readonly IAmazonGroupGateway _amazonGroupGateway;

        public WawiToAmazonValueColumnDefinitionsCreator(IAmazonGroupGateway amazonGroupGateway)
        {
            _amazonGroupGateway = amazonGroupGateway;
        }

        public IWawiToAmazonValueColumnDefinitions CreateEmpty()
        {
            return new WawiToAmazonValueColumnDefinitions(string.Empty, null);
        }

        public IWawiToAmazonValueColumnDefinitions CreateFor(IjtlPf_amazon_mapping_variationswerte variationswert)
        {
            // A mapping whose group is gone shows no category.
            return new WawiToAmazonValueColumnDefinitions(_amazonGroupGateway.GetGroupByKey(variationswert.kGroup)?.ProductTypeName ?? string.Empty,
                                                          variationswert);
        }
    }
}
