/*
 * Creates an AmazonsDotLiquidMappingRemoverController from a new removal form, a new item-mapping
 * gateway and a new group gateway. Every call therefore gets its own form instance and gateways.
 */
using melveFen.Forms.Amazon.AmazonListing;
using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public class AmazonsDotLiquidMappingRemoverControllerFactory
    {
        public AmazonsDotLiquidMappingRemoverController Create()
        {
            return new AmazonsDotLiquidMappingRemoverController(new AmazonDotLiquidMappingRemoverForm(),
                                                          new AmazonItemMappingGateway(),
                                                          new AmazonGroupGateway());
        }
    }
}
