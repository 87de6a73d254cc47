/*
 * Describes one call to the eBay service that sends offers to interested buyers. The constructor
 * keeps the sync's id and the offers, and passes the account and API options to the base call.
 * Route and Request are the overrides that give the call its path and body.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>Sends offers to the interested buyers of the account's listings (route "negotiation/sendoffers").</summary>
    public class EbayNegotiationSendOfferList : EbayCall<EbayNegotiationSendOfferListResponse>
    {
        private readonly string _syncId;
        private readonly IList<NegotiationOfferModel> _offers;

        public EbayNegotiationSendOfferList(cylatroEbay_user ebayUser, ApiOptions apiOptions, string syncId, IList<NegotiationOfferModel> offers)
            : base(ebayUser, apiOptions)
        {
            _syncId = syncId;
            _offers = offers;
        }

        protected override string Route => "negotiation/sendoffers";

        protected override object Request => new { SyncId = _syncId, Offers = _offers };
    }
}
