using System.Collections.Generic;
using CYLATRO.Wawi.Abgleich.Ebay.Models.CompleteSale;

namespace CYLATRO.Wawi.Abgleich.Ebay.Requests
{
    /// <summary>The sales whose payment and shipping status an account reports to eBay in one request.</summary>
    public class EbayCompleteSaleRequest
    {
        public EbayCompleteSaleRequest(List<CompleteSaleOrderModel> orders)
        {
            Orders = orders;
        }

        public List<CompleteSaleOrderModel> Orders { get; }
    }
}
