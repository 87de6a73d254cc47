/*
 * Builds an AmazonItemDeleter on the given database gateway, creating new mapping, message box,
 * item and group gateways on every call.
 */
using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.Classes.plattformen.AmazonListing
{
    internal class AmazonItemDeleterFactory
    {
        public AmazonItemDeleter CreateAmazonItemDelete(IAmazonDatabaseGateway databaseGateway)
        {
            return new AmazonItemDeleter(databaseGateway, new AmazonItemMappingGateway(), new StaticCylatroMessageBoxCaller(), new AmazonItemGateway(new AmazonGroupGateway()));
        }
    }
}
