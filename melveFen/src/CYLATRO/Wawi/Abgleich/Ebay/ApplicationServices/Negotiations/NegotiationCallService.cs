using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Abgleich.Ebay.Calls;
using CYLATRO.Wawi.Abgleich.Ebay.Models;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Offer;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.ApplicationServices.Negotiations
{
    /// <summary>
    /// The eBay sync's side of the offers to interested buyers: keeps the listings eligible for them
    /// (Ebay.tNegotiationEligibleItem), reads the account's offers still to be sent (Ebay.tNegotiationOffer), builds their
    /// request and marks them sent. Tables and columns are named by no file and chosen.
    /// </summary>
    public class NegotiationCallService
    {
        /// <summary>Keeps the eligible listings the service named that are not kept yet; how many are new.</summary>
        public int ParseEligibleItemResponseAndCalcTotalNew(int kEbayUser, EbayNegotiationEligibleItemListResponse response, IDatabaseConnection connection)
        {
            int neu = 0;
            foreach (var site in response?.EligibleItemList ?? new List<EligibleItemModel>())
            {
                foreach (var itemId in site.ItemIdList.Distinct())
                {
                    neu += connection.ExecuteNonQuery(
                        @"INSERT INTO Ebay.tNegotiationEligibleItem (kEbayUser, nSiteId, cItemId, dErstellt)
                          SELECT @kEbayUser, @nSiteId, @cItemId, GETDATE()
                          WHERE NOT EXISTS (SELECT 1 FROM Ebay.tNegotiationEligibleItem WHERE kEbayUser = @kEbayUser AND nSiteId = @nSiteId AND cItemId = @cItemId)",
                        new { kEbayUser, nSiteId = site.SiteId, cItemId = itemId });
                }
            }

            return neu;
        }

        /// <summary>The account's offers not sent yet (those without a status).</summary>
        public IEnumerable<NegotiationOfferEntity> GetSendOfferEntities(cylatroEbay_user ebayUser, IDatabaseConnection connection)
        {
            return connection.Query<NegotiationOfferEntity>(
                "SELECT kNegotiationOffer, kEbayUser, cItemId, nSiteId, fRabattProzent, cNachricht, CAST(nSendManually AS BIT) AS SendManually, dGesendet FROM Ebay.tNegotiationOffer"
                + " WHERE kEbayUser = @kEbayUser AND NOT EXISTS (SELECT 1 FROM Ebay.tNegotiationOfferStatus WHERE tNegotiationOfferStatus.kNegotiationOffer = tNegotiationOffer.kNegotiationOffer)",
                new { kEbayUser = ebayUser.kEbayuser });
        }

        /// <summary>The request that sends the offers to the eBay service.</summary>
        public EbayCall<EbayNegotiationSendOfferListResponse> CreateOfferRequest(IList<NegotiationOfferEntity> offers, cylatroEbay_user ebayUser, ApiOptions apiOptions,
            string syncId, IDatabaseConnection connection)
        {
            return new EbayNegotiationSendOfferList(ebayUser, apiOptions, syncId, offers.Select(offer => new NegotiationOfferModel
            {
                ItemId = offer.cItemId,
                SiteId = offer.nSiteId,
                DiscountPercentage = offer.fRabattProzent,
                Message = offer.cNachricht,
            }).ToList());
        }

        /// <summary>The sent offers, marked sent now, each with its status "Gesendet".</summary>
        public IEnumerable<NegotiationOfferDetails> GetNegotiationOffersFromSentOffers(IList<NegotiationOfferEntity> offers, IDatabaseConnection connection)
        {
            var jetzt = DateTime.Now;
            return offers.Select(offer =>
            {
                offer.dGesendet = jetzt;
                return new NegotiationOfferDetails
                {
                    Offer = offer,
                    OfferStatus = new NegotiationOfferStatusEntity { kNegotiationOffer = offer.kNegotiationOffer, cStatus = "Gesendet", dStatus = jetzt },
                };
            }).ToList();
        }
    }
}
