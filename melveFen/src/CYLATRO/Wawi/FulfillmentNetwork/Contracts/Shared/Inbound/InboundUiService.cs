using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using privaNix;

namespace CYLATRO.Wawi.FulfillmentNetwork.Contracts.Shared.Inbound
{
    /// <summary>Shows the inbound of a supplier order to the user.</summary>
    public class InboundUiService
    {
        /// <summary>Shows the network's id of the order's inbound, or that the order has none.</summary>
        public Task ShowInboundDetails(int kLieferantenBestellung)
        {
            DraderioInboundInfo info = Draderio.Shared.InboundService.GetDraderioInboundInfo(new LieferantenBestellungKey(kLieferantenBestellung));
            cylatroMessageBox.Show(info == null
                    ? "Die Bestellung ist im Fulfillment-Netzwerk nicht angemeldet."
                    : "Die Bestellung ist als Zulauf " + info.InboundId + " im Fulfillment-Netzwerk angemeldet.",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return Task.CompletedTask;
        }
    }
}
