using System.Linq;
using System.Text;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Dialoge;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Zusammenfassen;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Zusammenfassen
{
    /// <summary>
    /// Merges the other orders into the target order: their positions (Verkauf.tAuftragPosition) and payments (dbo.tZahlung)
    /// move to it, the emptied orders are deleted through <see cref="IVerkaufAuftragActionService.AuftragLoeschen" /> and the
    /// target's key figures are computed anew. Orders with an invoice or a delivery note refuse the whole merge, as deleting
    /// refuses them; the refusals are shown.
    /// </summary>
    public class ZusammenfassenDialogService : IZusammenfassenDialogService
    {
        private readonly IMessageWindowService _messageWindowService;
        private readonly IVerkaufAuftragActionService _auftragActionService;

        public ZusammenfassenDialogService(IMessageWindowService messageWindowService, IVerkaufAuftragActionService auftragActionService)
        {
            _messageWindowService = messageWindowService;
            _auftragActionService = auftragActionService;
        }

        public bool TryZusammenfassen(ZusammenfassenSettings settings)
        {
            int kZiel = settings.ZielAuftrag.kAuftrag;
            var auftraege = cylatroAuftragList.FindByAuftrag(settings.WeitereAuftraege.Select(key => key.kAuftrag).Concat(new[] { kZiel }).Distinct()).ToList();
            var ziel = auftraege.FirstOrDefault(auftrag => auftrag.kAuftrag == kZiel);
            var weitere = auftraege.Where(auftrag => auftrag.kAuftrag != kZiel).ToList();
            if (ziel == null || weitere.Count == 0)
            {
                return false;
            }

            var fehler = new StringBuilder();
            foreach (cylatroAuftrag auftrag in auftraege)
            {
                if (auftrag.LetzteRechnung.kRechnung > 0)
                {
                    fehler.AppendLine(string.Format("{0}: Der Auftrag hat eine Rechnung.", auftrag.cAuftragsNr));
                }
                else if (cylatroLieferscheinList.FindByBestellung(auftrag.kAuftrag).Any())
                {
                    fehler.AppendLine(string.Format("{0}: Der Auftrag hat einen Lieferschein.", auftrag.cAuftragsNr));
                }
            }

            if (fehler.Length > 0)
            {
                _messageWindowService.ShowMessage(fehler.ToString(), "Aufträge zusammenfassen", MessageBoxButton.OK, MessageBoxIcon.Error, false);
                return false;
            }

            var aSchluessel = DB.CreateAnonymousParameters("k", weitere.Select(auftrag => auftrag.kAuftrag)).ToList();
            string cIn = string.Join(", ", aSchluessel.Select(oParameter => oParameter.ParameterName));
            DB.executeCommandSQL("UPDATE Verkauf.tAuftragPosition SET kAuftrag = @kZiel WHERE kAuftrag IN (" + cIn + "); "
                + "UPDATE dbo.tZahlung SET kBestellung = @kZiel WHERE kBestellung IN (" + cIn + ")",
                aSchluessel.Concat(new[] { new pelriTix("@kZiel", kZiel) }).ToArray());
            _auftragActionService.AuftragLoeschen(weitere.Select(auftrag => new VerkaufAuftragKey(auftrag.kAuftrag)), "Zusammengefasst in " + ziel.cAuftragsNr);
            _auftragActionService.EckdatenBerechnen(settings.ZielAuftrag);
            return true;
        }
    }
}
