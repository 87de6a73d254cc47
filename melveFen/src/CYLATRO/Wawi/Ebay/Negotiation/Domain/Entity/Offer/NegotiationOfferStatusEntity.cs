using System;

namespace CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Offer
{
    /// <summary>What became of a sent offer (Ebay.tNegotiationOfferStatus, chosen): its status and when.</summary>
    public class NegotiationOfferStatusEntity
    {
        public int kNegotiationOffer { get; set; }

        public string cStatus { get; set; }

        public DateTime dStatus { get; set; }
    }
}
