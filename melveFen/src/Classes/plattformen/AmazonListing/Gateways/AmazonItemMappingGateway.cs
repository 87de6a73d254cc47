using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// Stores the values of a listing's items (pf_amazon_ItemMapping: the value cValue of the field cKey of the item kItem)
    /// and the DotLiquid mappings of the Amazon groups (pf_amazon_dotliquidmapping): a template for one item id of a
    /// group. Of IAmazonItemMappingGateway it holds what the listing's executers and the removal of a group's mappings call.
    /// </summary>
    public class AmazonItemMappingGateway
    {
        /// <summary>
        /// The groups that have DotLiquid mappings.
        /// </summary>
        public List<int> GetGroupKeysWihtDotLiquidMappings()
        {
            return DB.getDataRows("SELECT DISTINCT kGroup FROM pf_amazon_dotliquidmapping ORDER BY kGroup").Rows
                .Cast<DataRow>().Select(row => System.Convert.ToInt32(row["kGroup"])).ToList();
        }

        /// <summary>
        /// Deletes every DotLiquid mapping of the group.
        /// </summary>
        public void DeleteDotliquidOfGroup(int groupKey)
        {
            DB.executeNonQuery("DELETE FROM pf_amazon_dotliquidmapping WHERE kGroup = @kGroup", new pelriTix("@kGroup", groupKey));
        }

        /// <summary>
        /// Sets the stored values of the group's item on the template's items of the same id.
        /// </summary>
        public void LoadAmazonItemMappingsFromDb(IAmazonGroup amazonGroup)
        {
            foreach (DataRow row in DB.getDataRows("SELECT cKey, cValue FROM pf_amazon_ItemMapping WHERE kItem = @kItem",
                                                   new pelriTix("@kItem", amazonGroup.ItemKey)).Rows)
            {
                AmazonItem item = amazonGroup.GetItemWithId(System.Convert.ToString(row["cKey"]));
                if (item != null)
                {
                    item.Wert = row["cValue"] == System.DBNull.Value ? "" : System.Convert.ToString(row["cValue"]);
                }
            }
        }

        /// <summary>
        /// Stores the values of the group's item: one mapping for each item of the template that has a value.
        /// </summary>
        public void SaveAmazonItemMappingsToDb(IAmazonGroup amazonGroup)
        {
            DeleteMappingOf(amazonGroup.ItemKey);
            foreach (DataRow row in amazonGroup.Vorlage.Rows)
            {
                AmazonItem item = amazonGroup.GetItemWithId(System.Convert.ToString(row[nameof(AmazonItem.Id)]));
                if (item != null && !string.IsNullOrEmpty(item.Wert))
                {
                    SetItemMapping(amazonGroup.ItemKey, item.Id, item.Wert);
                }
            }
        }

        public void SetItemMapping(int itemKey, string itemId, string wert)
        {
            DB.executeNonQuery("INSERT INTO pf_amazon_ItemMapping (kItem, cKey, cValue) VALUES (@kItem, @cKey, @cValue)",
                               new pelriTix("@kItem", itemKey), new pelriTix("@cKey", itemId), new pelriTix("@cValue", wert));
        }

        public void DeleteMappingOf(int itemKey)
        {
            DB.executeNonQuery("DELETE FROM pf_amazon_ItemMapping WHERE kItem = @kItem", new pelriTix("@kItem", itemKey));
        }
    }
}
