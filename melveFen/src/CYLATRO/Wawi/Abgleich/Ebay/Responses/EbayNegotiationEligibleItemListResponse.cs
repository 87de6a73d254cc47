using System.Collections.Generic;
using CYLATRO.Wawi.Abgleich.Ebay.Models;

namespace CYLATRO.Wawi.Abgleich.Ebay.Responses
{
    /// <summary>The eBay service's answer with the listings eligible for offers to interested buyers, per site.</summary>
    public class EbayNegotiationEligibleItemListResponse : EbayResponse
    {
        public List<EligibleItemModel> EligibleItemList { get; set; } = new List<EligibleItemModel>();
    }
}
