/*
 * Reads the stored mappings of variation values to Amazon values. It can look up the Amazon values
 * for one variation value within one group, or return every mapping as interface objects.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// Reads the mappings of the articles' variation values to Amazon values (pf_amazon_mapping_variationswerte).
    /// </summary>
    public class AmazonMappingVariationswerteGateway : IAmazonMappingVariationswerteGateway
    {
        public List<string> GetAmazonValueFor(string wawiValue, int groupKey)
        {
            var mappings = new cylatroPf_amazon_mapping_variationswerteList();
            // Both the variation value and the group must match. One value can map to several
            // Amazon values, so the result is a list, which is empty when no mapping is stored.
            mappings.fillListFromDB("SELECT * FROM pf_amazon_mapping_variationswerte WHERE cWawiWert = @cWawiWert AND kGroup = @kGroup", true,
                new pelriTix("@cWawiWert", wawiValue), new pelriTix("@kGroup", groupKey));
            return mappings.Select(mapping => mapping.cAmazonWert).ToList();
        }

        public IList<IjtlPf_amazon_mapping_variationswerte> GetAll()
        {
            var mappings = new cylatroPf_amazon_mapping_variationswerteList();
            mappings.getAllObjects();
            return mappings.Cast<IjtlPf_amazon_mapping_variationswerte>().ToList();
        }
    }
}
