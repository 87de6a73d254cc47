/*
 * Builds a new variation setter for each child group and article. The three collaborators it
 * receives once in its constructor are shared by every setter it creates, while the group and
 * article are given per call.
 */
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Creates the setter of a child's variation fields for one child group and article.
    /// </summary>
    public class AmazonVariationInformationSetterFactory : IAmazonVariationInformationSetterFactory
    {
        private readonly IAmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IMappingValueManager _mappingValueManager;
        private readonly IEigenschaftkombiWertMerger _eigenschaftkombiWertMerger;

        public AmazonVariationInformationSetterFactory(IAmazonDatabaseGateway amazonDatabaseGateway, IMappingValueManager mappingValueManager,
                                                       IEigenschaftkombiWertMerger eigenschaftkombiWertMerger)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _mappingValueManager = mappingValueManager;
            _eigenschaftkombiWertMerger = eigenschaftkombiWertMerger;
        }

        /// <summary>
        /// Nothing is cached: two calls with the same group give two separate setters, and both
        /// write into that one group's items.
        /// </summary>
        public IAmazonVariationInformationsSetter CreateWith(IAmazonGroup childAmazonGroup, IJallaZa childArtikel)
        {
            return new AmazonVariationInformationsSetter(childAmazonGroup, childArtikel, _amazonDatabaseGateway, _mappingValueManager, _eigenschaftkombiWertMerger);
        }
    }
}
