using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Merchant;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Outbound;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Fulfiller
{
    /// <summary>
    /// The notes of the fulfillment network's orders (a fulfilment order of provider 2, as the shipping window tells them apart):
    /// deleting one cancels its outbound in the network first; a note whose outbound the network never got is deleted here, one
    /// the network keeps stays and the network's answer is shown.
    /// </summary>
    public class DraderioFulfillerDeliveryUiService : IDraderioFulfillerDeliveryUiService
    {
        private const int FulfillmentNetzwerk = 2;

        private readonly IMessageWindowService _messageWindowService;

        public DraderioFulfillerDeliveryUiService(IMessageWindowService messageWindowService)
        {
            _messageWindowService = messageWindowService;
        }

        public bool IsDraderioLieferschein(LieferscheinKey key) => NetzwerkAuftraege(key).Any();

        public bool IsDeleteable(LieferscheinKey key) => NetzwerkAuftraege(key).All(auftrag => auftrag.CanDelete());

        public IReadOnlyList<LieferscheinKey> GetCylatroDraderioRelevantKeys(IReadOnlyList<LieferscheinKey> keys)
        {
            return keys.Where(IsDraderioLieferschein).ToList();
        }

        public Task DeleteLieferscheine(IReadOnlyList<LieferscheinKey> keys)
        {
            foreach (var key in keys)
            {
                var auftraege = NetzwerkAuftraege(key);
                var meldungen = new List<string>();
                foreach (var auftrag in auftraege)
                {
                    try
                    {
                        var result = OutboundService.DeleteFulfillmentAuftragFromVersandverwaltung(new FulfillmentAuftragKey(auftrag.kFulfillmentAuftrag));
                        if (result.HasError)
                        {
                            meldungen.Add(result.Message);
                        }
                    }
                    catch (OutboundNotFoundException)
                    {
                        // Never sent to the network: nothing there to cancel.
                    }
                }

                if (meldungen.Any())
                {
                    _messageWindowService.ShowMessage(string.Join(System.Environment.NewLine, meldungen.Distinct()));
                    continue;
                }

                foreach (var auftrag in auftraege)
                {
                    auftrag.deleteInDB();
                }

                StoredProcedures.Versand_spLieferscheinLoeschen(key.kLieferschein);
            }

            return Task.CompletedTask;
        }

        private static List<cylatroFulfillmentauftrag> NetzwerkAuftraege(LieferscheinKey key)
        {
            return cylatroFulfillmentauftragList.FindByLieferschein(key.kLieferschein).Where(auftrag => auftrag.nFulfillmentDienstleister == FulfillmentNetzwerk).ToList();
        }
    }
}
