using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Deletes listing items of articles with their value mappings. Of IAmazonItemDeleter it holds what the listing's
    /// executers call.
    /// </summary>
    public class AmazonItemDeleter
    {
        private readonly AmazonItemGateway _amazonItemGateway;

        /// <param name="amazonDatabaseGateway">Not needed here, as the mapping gateway and the message box caller: the item gateway deletes an item with its mappings, silently.</param>
        public AmazonItemDeleter(IAmazonDatabaseGateway amazonDatabaseGateway, AmazonItemMappingGateway amazonItemMappingGateway,
                                 IStaticCylatroMessageBoxCaller messageBoxCaller, AmazonItemGateway amazonItemGateway)
        {
            _amazonItemGateway = amazonItemGateway;
        }

        public void DeleteItemSilently(int itemKey, int artikelKey)
        {
            _amazonItemGateway.DeleteCylatroPfAmazonItem(itemKey);
        }

        /// <summary>
        /// Löscht alle StatusNull-ArtikelItems: the items of the article whose listing was never confirmed.
        /// </summary>
        public void DeleteStatusNullItems(int artikelKey)
        {
            foreach (System.Data.DataRow row in DB.getDataRows("SELECT kItem FROM pf_amazon_Item WHERE kArtikel = @kArtikel AND nStatus = @nStatus",
                                                               new pelriTix("@kArtikel", artikelKey),
                                                               new pelriTix("@nStatus", (short)cylatroPf_amazon_itemBase.Datentypname.InBearbeitung)).Rows)
            {
                DeleteItemSilently(System.Convert.ToInt32(row["kItem"]), artikelKey);
            }
        }
    }
}
