using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Fills the fields of the SKU, the name and the description (item_sku, item_name, product_description, the flat
    /// file's ids that the list of the self-made listings reads) from the article: its number, and its name and
    /// description for the group's marketplace.
    /// </summary>
    public class AmazonSkuNameAndDescriptionSetter : IAmazonSkuNameAndDescriptionSetter
    {
        public const string ItemSkuId = "item_sku";
        public const string ItemNameId = "item_name";
        public const string ProductDescriptionId = "product_description";

        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;

        public AmazonSkuNameAndDescriptionSetter(AmazonDatabaseGateway amazonDatabaseGateway)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
        }

        public void SetValuesFor(IAmazonGroup amazonGroup, AmazonItemType amazonItemType = AmazonItemType.All)
        {
            if ((amazonItemType & AmazonItemType.ItemSku) != 0)
            {
                SetWert(amazonGroup, ItemSkuId, amazonGroup.ArtikelNumber);
            }
            if ((amazonItemType & AmazonItemType.ItemName) != 0)
            {
                SetWert(amazonGroup, ItemNameId, _amazonDatabaseGateway.GetArtikelnameForPlattform(amazonGroup.ArtikelKey, amazonGroup.PlattformKey));
            }
            if ((amazonItemType & AmazonItemType.ProductDescription) != 0)
            {
                SetWert(amazonGroup, ProductDescriptionId, _amazonDatabaseGateway.GetArtikeldescriptionForPlattform(amazonGroup.ArtikelKey, amazonGroup.PlattformKey));
            }
        }

        private static void SetWert(IAmazonGroup amazonGroup, string id, string wert)
        {
            AmazonItem item = amazonGroup.GetItemWithId(id);
            if (item != null)
            {
                item.Wert = wert;
            }
        }
    }
}
