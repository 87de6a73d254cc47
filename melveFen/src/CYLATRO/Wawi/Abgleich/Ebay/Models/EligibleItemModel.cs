using System.Collections.Generic;

namespace CYLATRO.Wawi.Abgleich.Ebay.Models
{
    /// <summary>The listings of an eBay site that have interested buyers, to whom an offer can be sent.</summary>
    public class EligibleItemModel
    {
        public int SiteId { get; set; }

        public List<string> ItemIdList { get; set; } = new List<string>();
    }
}
