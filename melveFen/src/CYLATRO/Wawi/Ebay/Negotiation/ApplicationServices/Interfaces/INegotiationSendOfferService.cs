using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Wawi.Ebay.Negotiation.Domain.Entity.Offer;

namespace CYLATRO.Wawi.Ebay.Negotiation.ApplicationServices.Interfaces
{
    /// <summary>Keeps the offers to interested buyers and the statuses of the sent ones.</summary>
    public interface INegotiationSendOfferService
    {
        void Save(IList<NegotiationOfferEntity> offers, IDatabaseConnection connection);

        void Save(IList<NegotiationOfferStatusEntity> offerStatuses, IDatabaseConnection connection);
    }
}
