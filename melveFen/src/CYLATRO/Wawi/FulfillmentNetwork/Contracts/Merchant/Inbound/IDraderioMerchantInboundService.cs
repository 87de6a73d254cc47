using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.FulfillmentNetwork.Contracts.Merchant.Inbound
{
    /// <summary>The merchant's checks of supplier orders that have an inbound in the fulfillment network.</summary>
    public interface IDraderioMerchantInboundService
    {
        /// <summary>Whether the orders may be set to "in Bearbeitung" by hand.</summary>
        Task<InboundValidationResult> ValidateLieferantenbestellungInBearbeitungSetzen(IEnumerable<LieferantenBestellungKey> keys);
    }
}
