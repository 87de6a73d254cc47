using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CoreMerchant = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant;
using CoreShared = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;

namespace CYLATRO.Wawi.FulfillmentNetwork.Contracts.Merchant.Inbound
{
    /// <summary>The merchant's checks of supplier orders against their inbounds in the fulfillment network (FulfillmentNetwork.tInboundRef).</summary>
    public class DraderioMerchantInboundService : IDraderioMerchantInboundService
    {
        /// <summary>An order whose inbound the network sync has sent is set by the network, not by hand: each such order is an error.</summary>
        public Task<InboundValidationResult> ValidateLieferantenbestellungInBearbeitungSetzen(IEnumerable<LieferantenBestellungKey> keys)
        {
            var fehler = keys.Select(CoreShared.InboundService.GetInboundId)
                .Where(CoreMerchant.InboundService.IsSentToFulfillmentNetwork)
                .Select(inboundId => "Die Bestellung " + inboundId + " ist im Fulfillment-Netzwerk angemeldet und kann nicht von Hand in Bearbeitung gesetzt werden.")
                .ToList();
            return Task.FromResult(new InboundValidationResult(fehler));
        }
    }
}
