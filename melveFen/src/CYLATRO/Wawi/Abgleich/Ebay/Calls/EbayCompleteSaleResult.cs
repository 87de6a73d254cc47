using System;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>
    /// Asks the eBay service (route "completesale/results") for eBay's results to the account's reported sales' status since
    /// a time, in the sync's run.
    /// </summary>
    public class EbayCompleteSaleResult : EbayCall<EbayCompleteSaleResultResponse>
    {
        private readonly string _syncId;
        private readonly DateTime _updatedAfter;

        public EbayCompleteSaleResult(cylatroEbay_user ebayUser, ApiOptions apiOptions, string syncId, DateTime updatedAfter)
            : base(ebayUser, apiOptions)
        {
            _syncId = syncId;
            _updatedAfter = updatedAfter;
        }

        protected override string Route => "completesale/results";

        /// <summary>The time goes as Unix seconds, as the answer gives its newest.</summary>
        protected override object Request => new
        {
            SyncId = _syncId,
            UpdatedAfter = (long)melveFen.Classes.plattformen.Helper.DateTimeToUnixTimestamp(_updatedAfter),
        };
    }
}
