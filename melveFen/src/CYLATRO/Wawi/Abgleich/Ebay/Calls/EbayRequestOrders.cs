using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>
    /// Has the eBay service fetch the account's orders changed since a time (Unix seconds) from eBay (route
    /// "orders/request"), in the sync's run, so that the order import then reads them.
    /// </summary>
    public class EbayRequestOrders : EbayCall<EbayRequestOrdersResponse>
    {
        private readonly long _modificationTimeFrom;
        private readonly string _syncId;

        public EbayRequestOrders(cylatroEbay_user ebayUser, ApiOptions apiOptions, long modificationTimeFrom, string syncId)
            : base(ebayUser, apiOptions)
        {
            _modificationTimeFrom = modificationTimeFrom;
            _syncId = syncId;
        }

        protected override string Route => "orders/request";

        protected override object Request => new { SyncId = _syncId, ModificationTimeFrom = _modificationTimeFrom };
    }
}
