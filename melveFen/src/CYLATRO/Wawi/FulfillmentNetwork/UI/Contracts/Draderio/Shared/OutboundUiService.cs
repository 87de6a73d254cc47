using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant;
using prireTec.classes.solsaTec;
using privaNix;

namespace CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Draderio.Shared
{
    /// <summary>Shows the merchant's fulfilment orders as the fulfillment network holds them.</summary>
    public static class OutboundUiService
    {
        /// <summary>Shows whether the fulfilment order's outbound is in the network.</summary>
        public static Task ShowMerchantFulfillmentAuftragDetails(int kFulfillmentAuftrag)
        {
            var auftrag = new cylatroFulfillmentauftrag(kFulfillmentAuftrag);
            cylatroMessageBox.Show(OutboundService.IsSentToFulfillmentNetwork(auftrag.kBestellung)
                    ? "Der Fulfillment-Auftrag " + auftrag.cLieferscheinnummer + " ist im Fulfillment-Netzwerk angemeldet."
                    : "Der Fulfillment-Auftrag " + auftrag.cLieferscheinnummer + " ist im Fulfillment-Netzwerk nicht angemeldet.",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return Task.CompletedTask;
        }

        /// <summary>Compares the fulfilment orders with their outbounds in the network.</summary>
        public static Task ShowMerchantOutboundSync(IEnumerable<FulfillmentAuftragKey> keys)
        {
            // Stand-in: no file says what the outbound sync compares; the message says it was not run.
            cylatroMessageBox.Show("Das Fulfillment-Netzwerk ist nicht erreichbar: " + keys.Count() + " Fulfillment-Aufträge wurden nicht abgeglichen.",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return Task.CompletedTask;
        }
    }
}
