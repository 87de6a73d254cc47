/*
 * Maps one Wawi value to the Amazon values stored for a group. The result is a list, so zero or
 * several matches are possible; GetAll lists every mapping row.
 */
using System.Collections.Generic;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    public interface IAmazonMappingVariationswerteGateway
    {
        /// <param name="wawiValue">z. B. braun, gelb</param>
        List<string> GetAmazonValueFor(string wawiValue, int groupKey);
        IList<IjtlPf_amazon_mapping_variationswerte> GetAll();
    }
}
