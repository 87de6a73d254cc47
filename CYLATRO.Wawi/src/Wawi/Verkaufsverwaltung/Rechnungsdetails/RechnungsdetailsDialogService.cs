// Stand-in: the details dialog of an invoice; the first commit does not hold this screen. Each call opens a plain
// window titled with the dialog's name, the call and the document's key.
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungsdetails;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Rechnungsdetails
{
    public class RechnungsdetailsDialogService : IRechnungsdetailsDialogService
    {
        // Stand-in: a plain window.
        public void EditRechnung(RechnungKey rechnungKey) => Fenster(nameof(EditRechnung), rechnungKey.kRechnung);

        // Stand-in: a plain window.
        public void CreateAndEditRechnung(VerkaufAuftragKey auftragKey, bool nurGelieferteMenge) => Fenster(nameof(CreateAndEditRechnung), auftragKey.kAuftrag);

        private static void Fenster(string cAufruf, int kSchluessel)
        {
            using (var fenster = new Form { Text = "Rechnungsdetails: " + cAufruf + " " + kSchluessel, StartPosition = FormStartPosition.CenterParent })
            {
                fenster.ShowDialog();
            }
        }
    }
}
