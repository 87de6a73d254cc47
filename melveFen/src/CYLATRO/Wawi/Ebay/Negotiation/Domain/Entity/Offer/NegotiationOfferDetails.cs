namespace CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Offer
{
    /// <summary>A sent offer with its status, as the sync logs it.</summary>
    public class NegotiationOfferDetails
    {
        public NegotiationOfferEntity Offer { get; set; }

        public NegotiationOfferStatusEntity OfferStatus { get; set; }

        public override string ToString()
        {
            return $"SiteId [{Offer.nSiteId}] ItemId {Offer.cItemId}: {Offer.fRabattProzent} % ({OfferStatus.cStatus})";
        }
    }
}
