using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using privaNix;
using CoreMerchant = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant;
using CoreShared = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;

namespace CYLATRO.Wawi.FulfillmentNetwork.Contracts.Shared.Inbound
{
    /// <summary>The inbound of a supplier order in the fulfillment network, as the purchasing lists close it with the order.</summary>
    public class InboundService
    {
        /// <summary>The order's inbound, when the network sync has sent it (FulfillmentNetwork.tInboundRef); else null.</summary>
        public DraderioInboundInfo GetDraderioInboundInfo(LieferantenBestellungKey key)
        {
            string inboundId = CoreShared.InboundService.GetInboundId(key);
            return CoreMerchant.InboundService.IsSentToFulfillmentNetwork(inboundId) ? new DraderioInboundInfo(key, inboundId) : null;
        }

        /// <summary>Asks the user whether the inbound in the network may be closed with the order.</summary>
        public bool ConfirmDeletion(DraderioInboundInfo draderioInboundInfo)
        {
            return cylatroMessageBox.Show(
                "Die Bestellung ist als Zulauf " + draderioInboundInfo.InboundId + " im Fulfillment-Netzwerk angemeldet. Soll der Zulauf geschlossen werden?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>Closes the inbound in the fulfillment network; false when that fails.</summary>
        public bool Close(DraderioInboundInfo draderioInboundInfo)
        {
            // stand-in: the inbound is closed in the fulfillment network's cloud, which does not run here; it is not closed.
            return false;
        }
    }
}
