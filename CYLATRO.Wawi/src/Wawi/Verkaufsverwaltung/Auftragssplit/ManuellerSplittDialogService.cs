/*
 * Handles the manual split of an order. It asks whether the shipping positions should move to the
 * new order too, then calls the order split with the matching option. Cancel or closing the
 * question stops before anything changes. The only message afterwards is the error window, shown
 * when the split reports an error.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Auftragssplit;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Auftragssplit
{
    /// <summary>
    /// The manual split of an order: asks whether the new order gets the shipping positions too (yes, no, or cancel), then
    /// splits through the order split (<see cref="IAuftragsdetailsService.SplitAuftrag" />) and shows its error, if any.
    /// </summary>
    public class ManuellerSplittDialogService : IManuellerSplittDialogService
    {
        private readonly IMessageWindowService _messageWindowService;
        private readonly IAuftragsdetailsService _auftragsdetailsService;

        public ManuellerSplittDialogService(IMessageWindowService messageWindowService, IAuftragsdetailsService auftragsdetailsService)
        {
            _messageWindowService = messageWindowService;
            _auftragsdetailsService = auftragsdetailsService;
        }

        public void SplitAuftrag(VerkaufAuftragKey auftragKey)
        {
            // A Yes/No/Cancel question, so the user can also back out of the split entirely.
            var antwort = _messageWindowService.ShowMessage("Die offene Auftragsmenge wird in einen neuen Auftrag geteilt. Sollen die Versandpositionen auch in den neuen Auftrag?",
                "Auftrag splitten", MessageBoxButton.YesNoCancel, MessageBoxIcon.Question, false);
            // Cancel or any other answer, such as closing the window, returns without splitting.
            if (antwort != DialogResult.Yes && antwort != DialogResult.No)
            {
                return;
            }

            // Yes selects CreateVersandArtikel, so the shipping positions go into the new order as
            // well. No passes None, so the split moves only the open quantity.
            var result = _auftragsdetailsService.SplitAuftrag(auftragKey, antwort == DialogResult.Yes ? AuftragssplitOptionen.CreateVersandArtikel : AuftragssplitOptionen.None);
            // A successful split shows no confirmation; only an error reaches the user, with the
            // title and text the split result supplies.
            if (result.HasError)
            {
                _messageWindowService.ShowMessage(result.GetErrorMessage(), result.GetErrorTitel(), MessageBoxButton.OK, MessageBoxIcon.Error, false);
            }
        }
    }
}
