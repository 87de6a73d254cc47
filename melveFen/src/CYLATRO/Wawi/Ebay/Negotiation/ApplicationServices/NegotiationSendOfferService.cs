/*
 * Writes eBay negotiation data through the caller's connection, one statement per list item.
 * Offers are updated in place, while offer statuses are only inserted, so each call adds new
 * status rows instead of replacing old ones.
 */
using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices.Interfaces;
using CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Offer;

namespace CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices
{
    /// <summary>Keeps the offers (Ebay.tNegotiationOffer) and the statuses of the sent ones (Ebay.tNegotiationOfferStatus).</summary>
    public class NegotiationSendOfferService : INegotiationSendOfferService
    {
        public void Save(IList<NegotiationOfferEntity> offers, IDatabaseConnection connection)
        {
            foreach (var offer in offers)
            {
                // Only nSendManually and dGesendet change; the offer's other fields stay as
                // stored.
                connection.ExecuteNonQuery(
                    "UPDATE Ebay.tNegotiationOffer SET nSendManually = @SendManually, dGesendet = @dGesendet WHERE kNegotiationOffer = @kNegotiationOffer",
                    new { offer.SendManually, offer.dGesendet, offer.kNegotiationOffer });
            }
        }

        public void Save(IList<NegotiationOfferStatusEntity> offerStatuses, IDatabaseConnection connection)
        {
            foreach (var status in offerStatuses)
            {
                // An empty list runs no statement, and saving the same status twice adds two rows.
                connection.ExecuteNonQuery(
                    "INSERT INTO Ebay.tNegotiationOfferStatus (kNegotiationOffer, cStatus, dStatus) VALUES (@kNegotiationOffer, @cStatus, @dStatus)",
                    new { status.kNegotiationOffer, status.cStatus, status.dStatus });
            }
        }
    }
}
