using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>
    /// Reads a page of the account's eBay orders changed since a time (Unix seconds) from the eBay service (route "orders"),
    /// in the sync's run; without offset and size the first page of the service's size.
    /// </summary>
    public class EbayOrderList : EbayCall<EbayOrdersListResponse>
    {
        private readonly double _modificationTimeFrom;
        private readonly string _syncId;
        private readonly int? _offset;
        private readonly int? _limit;

        public EbayOrderList(cylatroEbay_user ebayUser, ApiOptions apiOptions, double modificationTimeFrom, string syncId, int? offset = null, int? limit = null)
            : base(ebayUser, apiOptions)
        {
            _modificationTimeFrom = modificationTimeFrom;
            _syncId = syncId;
            _offset = offset;
            _limit = limit;
        }

        protected override string Route => "orders";

        protected override object Request => new
        {
            SyncId = _syncId,
            ModificationTimeFrom = (long)_modificationTimeFrom,
            Offset = _offset,
            Limit = _limit,
        };
    }
}
