using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// Stores the DotLiquid mappings of the Amazon groups (pf_amazon_dotliquidmapping): a template for one item id of a
    /// group. Of IAmazonItemMappingGateway it holds what the removal of a group's mappings calls; the item value mappings
    /// wait on the listing's item model.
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
    }
}
