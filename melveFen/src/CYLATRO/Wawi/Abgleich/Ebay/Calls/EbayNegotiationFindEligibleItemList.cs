using System.Collections.Generic;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>
    /// Asks the eBay service for the account's listings that have interested buyers (route "negotiation/eligibleitems"),
    /// on the given sites, or only for the given listings.
    /// </summary>
    public class EbayNegotiationFindEligibleItemList : EbayCall<EbayNegotiationEligibleItemListResponse>
    {
        private readonly int[] _siteIds;
        private readonly string _syncId;
        private readonly IList<string> _itemIds;

        public EbayNegotiationFindEligibleItemList(cylatroEbay_user ebayUser, ApiOptions apiOptions, int[] siteIds, string syncId, IList<string> itemIds)
            : base(ebayUser, apiOptions)
        {
            _siteIds = siteIds;
            _syncId = syncId;
            _itemIds = itemIds;
        }

        protected override string Route => "negotiation/eligibleitems";

        protected override object Request => new { SyncId = _syncId, SiteIds = _siteIds, ItemIds = _itemIds };
    }
}
