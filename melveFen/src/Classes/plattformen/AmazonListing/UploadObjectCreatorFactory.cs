/*
 * Creates an UploadObjectCreator from a new Amazon group factory, stock file creator, item-mapping
 * gateway and database gateway on every call.
 */
using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.Classes.plattformen.AmazonListing
{
    class UploadObjectCreatorFactory
    {
        internal UploadObjectCreator Create()
        {
            return new UploadObjectCreator(new AmazonGroupFactory(), new LagerbestandsdateiCreator(), new AmazonItemMappingGateway(), new AmazonDatabaseGateway());
        }
    }
}
