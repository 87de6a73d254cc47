using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// The listing items (pf_amazon_Item): one a listed article, account, marketplace and group, with its SKU and status.
    /// Of IAmazonItemGateway it holds what the listing's executers call.
    /// </summary>
    public class AmazonItemGateway
    {
        private readonly IAmazonGroupGateway _amazonGroupGateway;

        public AmazonItemGateway(IAmazonGroupGateway amazonGroupGateway)
        {
            _amazonGroupGateway = amazonGroupGateway;
        }

        /// <summary>
        /// Creates the item of the group's article, account, marketplace and group, not yet confirmed
        /// (InBearbeitung), and returns its key.
        /// </summary>
        public int CreateNewItem(IAmazonGroup amazonGroup)
        {
            return DB.getScalar<int>("INSERT INTO pf_amazon_Item (kArtikel, kUser, kPlattform, kGroup, cSKU, nStatus) " +
                                     "VALUES (@kArtikel, @kUser, @kPlattform, @kGroup, @cSKU, @nStatus); SELECT CAST(SCOPE_IDENTITY() AS INT)",
                                     new pelriTix("@kArtikel", amazonGroup.ArtikelKey), new pelriTix("@kUser", amazonGroup.UserKey),
                                     new pelriTix("@kPlattform", amazonGroup.PlattformKey), new pelriTix("@kGroup", amazonGroup.GroupKey),
                                     new pelriTix("@cSKU", amazonGroup.ArtikelNumber ?? ""),
                                     new pelriTix("@nStatus", (short)cylatroPf_amazon_itemBase.Datentypname.InBearbeitung));
        }

        /// <summary>
        /// The item of the group's article on its account and marketplace; 0 where there is none.
        /// </summary>
        public int GetItemKey(IAmazonGroup amazonGroup)
        {
            return DB.getScalar<int>("SELECT TOP 1 kItem FROM pf_amazon_Item WHERE kArtikel = @kArtikel AND kUser = @kUser AND kPlattform = @kPlattform ORDER BY kItem DESC",
                                     new pelriTix("@kArtikel", amazonGroup.ArtikelKey), new pelriTix("@kUser", amazonGroup.UserKey),
                                     new pelriTix("@kPlattform", amazonGroup.PlattformKey));
        }

        /// <summary>
        /// Deletes the item with its value mappings.
        /// </summary>
        public void DeleteCylatroPfAmazonItem(int itemKey)
        {
            DB.executeNonQuery("DELETE FROM pf_amazon_ItemMapping WHERE kItem = @kItem; DELETE FROM pf_amazon_Item WHERE kItem = @kItem",
                               new pelriTix("@kItem", itemKey));
        }

        /// <summary>
        /// Sets the status of the group's item, with the SKU its item_sku field holds.
        /// </summary>
        public void SetStatusFromItemRepresentedByAmazonGroupTo(IAmazonGroup amazonGroup, cylatroPf_amazon_itemBase.Datentypname status)
        {
            string sku = amazonGroup.GetItemWithId(AmazonSkuNameAndDescriptionSetter.ItemSkuId)?.Wert;
            DB.executeNonQuery("UPDATE pf_amazon_Item SET nStatus = @nStatus, cSKU = @cSKU WHERE kItem = @kItem",
                               new pelriTix("@nStatus", (short)status), new pelriTix("@cSKU", string.IsNullOrEmpty(sku) ? amazonGroup.ArtikelNumber ?? "" : sku),
                               new pelriTix("@kItem", amazonGroup.ItemKey));
        }

        /// <summary>
        /// The confirmed items of the article (status above InBearbeitung), with their account and group.
        /// </summary>
        public System.Collections.Generic.List<ArtikelForAmazon> GetItemsOfArtikel(int artikelKey)
        {
            var items = new System.Collections.Generic.List<ArtikelForAmazon>();
            foreach (System.Data.DataRow row in DB.getDataRows("SELECT kItem, kUser, kGroup FROM pf_amazon_Item WHERE kArtikel = @kArtikel AND nStatus > @nStatus ORDER BY kItem",
                                                               new pelriTix("@kArtikel", artikelKey),
                                                               new pelriTix("@nStatus", (short)cylatroPf_amazon_itemBase.Datentypname.InBearbeitung)).Rows)
            {
                items.Add(new ArtikelForAmazon
                {
                    ArtikelKey = artikelKey,
                    ItemKey = System.Convert.ToInt32(row["kItem"]),
                    UserKey = System.Convert.ToInt32(row["kUser"]),
                    GroupKey = System.Convert.ToInt32(row["kGroup"])
                });
            }
            return items;
        }

        /// <summary>
        /// The items of the child articles of the parent item's article on its account and marketplace, in its group or,
        /// where one is given, in the group it had before.
        /// </summary>
        public System.Collections.Generic.List<ArtikelForAmazon> GetChilditems(int parentItemKey, int oldGroupKey = 0)
        {
            var items = new System.Collections.Generic.List<ArtikelForAmazon>();
            foreach (System.Data.DataRow row in DB.getDataRows("SELECT child.kItem, child.kArtikel, child.kUser, child.kGroup FROM pf_amazon_Item parent " +
                                                               "JOIN tArtikel ON tArtikel.kVaterArtikel = parent.kArtikel " +
                                                               "JOIN pf_amazon_Item child ON child.kArtikel = tArtikel.kArtikel AND child.kUser = parent.kUser AND child.kPlattform = parent.kPlattform " +
                                                               "AND child.kGroup = CASE WHEN @kGroupAlt > 0 THEN @kGroupAlt ELSE parent.kGroup END " +
                                                               "WHERE parent.kItem = @kItem ORDER BY child.kItem",
                                                               new pelriTix("@kItem", parentItemKey), new pelriTix("@kGroupAlt", oldGroupKey)).Rows)
            {
                items.Add(new ArtikelForAmazon
                {
                    ArtikelKey = System.Convert.ToInt32(row["kArtikel"]),
                    ItemKey = System.Convert.ToInt32(row["kItem"]),
                    UserKey = System.Convert.ToInt32(row["kUser"]),
                    GroupKey = System.Convert.ToInt32(row["kGroup"])
                });
            }
            return items;
        }
    }
}
