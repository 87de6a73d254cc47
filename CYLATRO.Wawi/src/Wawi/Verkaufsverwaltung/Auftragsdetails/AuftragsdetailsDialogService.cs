// Stand-in: the details dialog of a sales document (offer, order, subscription); the first commit does not hold this
// screen. Each call opens a plain window titled with the dialog's name, the call and the document's key.
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Auftragsdetails;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Auftragsdetails
{
    public class AuftragsdetailsDialogService : IAuftragsdetailsDialogService
    {
        // Stand-in: a plain window.
        public void CreateAuftrag(KundeKey kundeKey, nint? ownerWindowHandle) => Fenster(nameof(CreateAuftrag), kundeKey?.kKunde ?? 0, ownerWindowHandle ?? 0);

        // Stand-in: a plain window.
        public void CreateAngebot(KundeKey kundeKey) => Fenster(nameof(CreateAngebot), kundeKey?.kKunde ?? 0, 0);

        // Stand-in: a plain window.
        public void CreateAbonnement() => Fenster(nameof(CreateAbonnement), 0, 0);

        // Stand-in: a plain window.
        public void CreateAbonnement(VerkaufAuftragKey auftragKey) => Fenster(nameof(CreateAbonnement), auftragKey.kAuftrag, 0);

        // Stand-in: a plain window.
        public void CreateAuftragFromAngebot(VerkaufAuftragKey angebotKey) => Fenster(nameof(CreateAuftragFromAngebot), angebotKey.kAuftrag, 0);

        // Stand-in: a plain window.
        public void CreateAuftragFromAbonnement(VerkaufAuftragKey abonnementKey) => Fenster(nameof(CreateAuftragFromAbonnement), abonnementKey.kAuftrag, 0);

        // Stand-in: a plain window.
        public void DupliziereAngebot(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null) => Fenster(nameof(DupliziereAngebot), auftragKey.kAuftrag, ownerWindowHandle ?? 0);

        // Stand-in: a plain window.
        public void DupliziereAuftrag(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null) => Fenster(nameof(DupliziereAuftrag), auftragKey.kAuftrag, ownerWindowHandle ?? 0);

        // Stand-in: a plain window.
        public void DupliziereAbonnement(VerkaufAuftragKey auftragKey, nint? ownerWindowHandle = null) => Fenster(nameof(DupliziereAbonnement), auftragKey.kAuftrag, ownerWindowHandle ?? 0);

        // Stand-in: a plain window.
        public void EditModel(VerkaufAuftragKey auftragKey, nint ownerWindowHandle = 0, bool modal = false) => Fenster(nameof(EditModel), auftragKey.kAuftrag, ownerWindowHandle);

        // Stand-in: a plain window.
        public void EditModel(RechnungKey rechnungKey) => Fenster(nameof(EditModel) + " Rechnung", rechnungKey.kRechnung, 0);

        // Stand-in: a plain window.
        public void OpenModel(VerkaufAuftragKey auftragKey) => Fenster(nameof(OpenModel), auftragKey.kAuftrag, 0);

        private static void Fenster(string cAufruf, int kSchluessel, nint ownerWindowHandle)
        {
            using (var fenster = new Form { Text = "Auftragsdetails: " + cAufruf + " " + kSchluessel, StartPosition = FormStartPosition.CenterParent })
            {
                fenster.ShowDialog(ownerWindowHandle == 0 ? null : NativeWindow.FromHandle(ownerWindowHandle));
            }
        }
    }
}
