/*
 * Builds an AmazonListingForMultipleArtikelsExecuter whose group constructor wraps a new input
 * form and its controller. One database gateway is shared by that form, the fictional variation
 * factory, the group constructor and the executer.
 */
using melveFen.ControllerClasses.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public class AmazonListingForMultipleArtikelsExecuterFactory
    {
        public AmazonListingForMultipleArtikelsExecuter Create()
        {
            // This gateway is passed to the form, the theme manager, the fictional variation
            // factory, the group constructor and the executer.
            var amazonDatabaseGateway = new Gateways.AmazonDatabaseGateway();
            // The theme manager gets its own mapping gateway and is shared by the fictional
            // variation factory and the input controller.
            var variationThemeManager = new VariationThemeManager(amazonDatabaseGateway,
                                                                  new Gateways.AmazonItemMappingGateway());
            // The executer also receives an AmazonListingExecuterFactory, whose Create builds a
            // complete graph with its own database gateway. It also gets a second
            // AmazonGroupFactory, separate from the group constructor's.
            return new AmazonListingForMultipleArtikelsExecuter(new AmazonGroupConstructor(new AmazonGroupFactory(),
                                                                                           new AmazonListingFirstUserinputFormController(
                                                                                               new Forms.Amazon.AmazonListing.AmazonListingFirstUserinputForm(
                                                                                                   amazonDatabaseGateway,
                                                                                                   new UserSettingGateway(),
                                                                                                   new Gateways.AmazonGroupGateway()),
                                                                                               new FictionalVariationControllerFactory(
                                                                                                   variationThemeManager,
                                                                                                   new WawiToAmazonVariationController(),
                                                                                                   amazonDatabaseGateway),
                                                                                               variationThemeManager), amazonDatabaseGateway),
                                                                new AmazonListingExecuterFactory(),
                                                                new AmazonGroupFactory(),
                                                                amazonDatabaseGateway);
        }
    }
}
