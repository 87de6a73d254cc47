using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Resolves the listing of several articles; the articles are listed by executers of AmazonListingExecuterContainer.
    /// </summary>
    public class AmazonListingForMultipleArtikelsExecuterContainer
    {
        public AmazonListingForMultipleArtikelsExecuter Resolve()
        {
            // Stand-in for the first commit's AmazonListingForMultipleArtikelsExecuterFactory: only the parts that a file holds.
            var amazonGroupFactory = new AmazonGroupFactory();
            var amazonGroupGateway = new AmazonGroupGateway();
            var amazonDatabaseGateway = new AmazonDatabaseGateway();
            return new AmazonListingForMultipleArtikelsExecuter(new AmazonGroupConstructor(amazonGroupFactory,
                                                                                           AmazonListingExecuterContainer.FirstUserinputFormController(amazonDatabaseGateway, amazonGroupGateway),
                                                                                           amazonDatabaseGateway),
                                                                new AmazonListingExecuterContainer(),
                                                                amazonGroupFactory,
                                                                amazonDatabaseGateway,
                                                                amazonGroupGateway,
                                                                new StaticCylatroMessageBoxCaller());
        }
    }
}
