using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Resolves the listing executer; each call gives a new one with its own gateways and forms. The first commit's
    /// AmazonListingExecuterFactory, which names the variation, image and mapping parts as well, stays out (README).
    /// </summary>
    public class AmazonListingExecuterContainer : IAmazonListingExecuterContainer, IAmazonListingExecuterFactory
    {
        public IAmazonListingExecuter Resolve()
        {
            return Create();
        }

        public IAmazonListingExecuter Create()
        {
            // Stand-in for the first commit's AmazonListingExecuterFactory.Create: only the parts that a file holds (no variations, images or value mappings).
            var amazonDatabaseGateway = new AmazonDatabaseGateway();
            var amazonGroupFactory = new AmazonGroupFactory();
            var amazonGroupGateway = new AmazonGroupGateway();
            var amazonItemGateway = new AmazonItemGateway(amazonGroupGateway);
            return new AmazonListingExecuter(amazonDatabaseGateway,
                                             new AmazonGroupConstructor(amazonGroupFactory, FirstUserinputFormController(amazonDatabaseGateway, amazonGroupGateway), amazonDatabaseGateway),
                                             amazonGroupFactory,
                                             amazonGroupGateway,
                                             new AmazonItemMappingGateway(),
                                             new AmazonItemDeleter(amazonDatabaseGateway, new AmazonItemMappingGateway(), new StaticCylatroMessageBoxCaller(), amazonItemGateway),
                                             new StaticCylatroMessageBoxCaller(),
                                             new AmazonListingEditor(new AmazonSkuNameAndDescriptionSetter(amazonDatabaseGateway)),
                                             amazonItemGateway);
        }

        /// <summary>
        /// The first input's controller, which has the user map a father article's unmapped variations.
        /// </summary>
        internal static AmazonListingFirstUserinputFormController FirstUserinputFormController(AmazonDatabaseGateway amazonDatabaseGateway, AmazonGroupGateway amazonGroupGateway)
        {
            var variationThemeManager = new VariationThemeManager(amazonDatabaseGateway, new AmazonItemMappingGateway());
            return new AmazonListingFirstUserinputFormController(new AmazonListingFirstUserinputForm(amazonGroupGateway),
                                                                 new FictionalVariationControllerFactory(variationThemeManager, new WawiToAmazonVariationController(), amazonDatabaseGateway),
                                                                 variationThemeManager);
        }
    }
}
