using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Builds the editor of a listing's group: the article's texts, its Amazon images and the fields mapped to its
    /// properties.
    /// </summary>
    public class AmazonListingEditorFactory
    {
        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IAmazonItemWertSetter _amazonItemWertSetter;

        public AmazonListingEditorFactory(AmazonDatabaseGateway amazonDatabaseGateway, IAmazonItemWertSetter amazonItemWertSetter)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _amazonItemWertSetter = amazonItemWertSetter;
        }

        public IAmazonListingEditor Create()
        {
            return new AmazonListingEditor(new AmazonSkuNameAndDescriptionSetter(_amazonDatabaseGateway), new AmazonImageSetter(new ArtikelbildPlattformGateway()),
                                           _amazonItemWertSetter);
        }
    }
}
