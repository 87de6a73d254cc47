/*
 * CreateList reads every stored mapping through the gateway and turns each one into a row through
 * the column definitions creator, which adds the group's product type name. The rows go into a
 * SimpleDeltaBindingList.
 */
using System.Linq;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Models.MVCModels.Amazon.AmazonListing;
using prireTec.Collections;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Creates the list of all stored value mappings, one row each.
    /// </summary>
    public class WawiToAmazonValuesListCreator : IWawiToAmazonValuesListCreator
    {
        private readonly IAmazonMappingVariationswerteGateway _mappingVariationswerteGateway;
        private readonly IWawiToAmazonValueColumnDefinitionsCreator _columnDefinitionsCreator;

        public WawiToAmazonValuesListCreator(IAmazonMappingVariationswerteGateway mappingVariationswerteGateway,
                                             IWawiToAmazonValueColumnDefinitionsCreator columnDefinitionsCreator)
        {
            _mappingVariationswerteGateway = mappingVariationswerteGateway;
            _columnDefinitionsCreator = columnDefinitionsCreator;
        }

        public SimpleDeltaBindingList<IWawiToAmazonValueColumnDefinitions> CreateList()
        {
            // Each call reads the gateway anew, and with no mappings the list is empty. For
            // example, three stored mappings give three rows, one with an empty category if its
            // group is gone.
            return new SimpleDeltaBindingList<IWawiToAmazonValueColumnDefinitions>(
                _mappingVariationswerteGateway.GetAll().Select(_columnDefinitionsCreator.CreateFor).ToList());
        }
    }
}
