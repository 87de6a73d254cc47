using System.Collections.Generic;
using CYLATRO.Wawi.Abgleich.Ebay.Models.CompleteSale;

namespace CYLATRO.Wawi.Abgleich.Ebay.Responses
{
    /// <summary>
    /// A page of eBay's results to the reported sales' status: the results, the time (Unix seconds) of the newest of them, from
    /// which the next page is asked, and whether more wait.
    /// </summary>
    public class EbayCompleteSaleResultResponse : EbayResponse
    {
        public List<CompleteSaleResultModel> ResultList { get; set; } = new List<CompleteSaleResultModel>();

        public long LatestUpdatedAt { get; set; }

        public bool HasMoreResults { get; set; }
    }
}
