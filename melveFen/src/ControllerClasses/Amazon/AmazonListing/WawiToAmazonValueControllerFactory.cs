using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Builds the settings of the Amazon value mappings with new gateways and a new form for each call.
    /// </summary>
    public static class WawiToAmazonValueControllerFactory
    {
        public static WawiToAmazonValueController Create()
        {
            return new WawiToAmazonValueController(new WawiToAmazonValueForm(),
                                                   new WawiToAmazonValuesListCreator(new AmazonMappingVariationswerteGateway(),
                                                                                     new WawiToAmazonValueColumnDefinitionsCreator(new AmazonGroupGateway())));
        }
    }
}
