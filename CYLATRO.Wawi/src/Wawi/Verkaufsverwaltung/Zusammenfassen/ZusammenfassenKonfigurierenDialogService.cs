using System.Linq;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge.ZusammenfassenKonfigurieren;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Zusammenfassen;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Zusammenfassen
{
    /// <summary>
    /// Shows which orders are merged into which (the settings hold nothing else to set) and asks to go on.
    /// </summary>
    public class ZusammenfassenKonfigurierenDialogService : IZusammenfassenKonfigurierenDialogService
    {
        private readonly IMessageWindowService _messageWindowService;

        public ZusammenfassenKonfigurierenDialogService(IMessageWindowService messageWindowService)
        {
            _messageWindowService = messageWindowService;
        }

        public bool OpenDialog(ZusammenfassenSettings settings)
        {
            var nummern = cylatroAuftragList.FindByAuftrag(settings.WeitereAuftraege.Select(key => key.kAuftrag).Concat(new[] { settings.ZielAuftrag.kAuftrag }))
                .ToDictionary(auftrag => auftrag.kAuftrag, auftrag => auftrag.cAuftragsNr);
            string Nummer(int kAuftrag) => nummern.TryGetValue(kAuftrag, out string nummer) ? nummer : kAuftrag.ToString();

            return _messageWindowService.ShowMessage(
                string.Format("Die Aufträge {0} werden in den Auftrag {1} zusammengefasst und danach gelöscht. Fortfahren?",
                    string.Join(", ", settings.WeitereAuftraege.Select(key => Nummer(key.kAuftrag))), Nummer(settings.ZielAuftrag.kAuftrag)),
                "Aufträge zusammenfassen", MessageBoxButton.YesNo, MessageBoxIcon.Question, false) == DialogResult.Yes;
        }
    }
}
