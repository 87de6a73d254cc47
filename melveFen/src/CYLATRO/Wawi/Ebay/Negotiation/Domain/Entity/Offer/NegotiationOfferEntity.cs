using System;

namespace CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Offer
{
    /// <summary>
    /// An offer to the buyers interested in a running listing (Ebay.tNegotiationOffer; the table and its columns are named
    /// by no file and chosen): the listing, the discount and the message; sent when <see cref="dGesendet"/> is set.
    /// </summary>
    public class NegotiationOfferEntity
    {
        public int kNegotiationOffer { get; set; }

        public int kEbayUser { get; set; }

        public string cItemId { get; set; }

        public int nSiteId { get; set; }

        /// <summary>The discount in percent of the listing's price.</summary>
        public decimal fRabattProzent { get; set; }

        public string cNachricht { get; set; }

        /// <summary>Set by the manual send dialog: sent with the next sync.</summary>
        public bool SendManually { get; set; }

        public DateTime? dGesendet { get; set; }
    }
}
