using CYLATRO.Wawi.Abgleich.Ebay.Requests;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>Hands the sales' payment and shipping status of an account to the eBay service (route "completesale") in the sync's run.</summary>
    public class EbayCompleteSale : EbayCall<EbayCompleteSaleResponse>
    {
        private readonly EbayCompleteSaleRequest _request;
        private readonly string _syncId;

        public EbayCompleteSale(cylatroEbay_user ebayUser, ApiOptions apiOptions, EbayCompleteSaleRequest request, string syncId)
            : base(ebayUser, apiOptions)
        {
            _request = request;
            _syncId = syncId;
        }

        protected override string Route => "completesale";

        protected override object Request => new { SyncId = _syncId, _request.Orders };
    }
}
