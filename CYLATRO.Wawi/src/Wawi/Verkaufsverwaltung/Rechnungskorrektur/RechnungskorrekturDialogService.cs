// Stand-in: the dialog of an invoice correction (credit note); the first commit does not hold this screen. Each call
// opens a plain window titled with the dialog's name, the call and the document's key.
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Rechnungskorrektur
{
    public class RechnungskorrekturDialogService : IRechnungskorrekturDialogService
    {
        // Stand-in: a plain window.
        public void CreateGutschrift() => Fenster(nameof(CreateGutschrift), 0);

        // Stand-in: a plain window.
        public void CreateAndEditRechnungskorrektur(RechnungKey rechnungKey) => Fenster(nameof(CreateAndEditRechnungskorrektur), rechnungKey.kRechnung);

        // Stand-in: a plain window.
        public void LoadKorrektur(GutschriftKey gutschriftKey) => Fenster(nameof(LoadKorrektur), gutschriftKey.kGutschrift);

        // Stand-in: a plain window.
        public void OpenReadOnly(GutschriftKey gutschriftKey) => Fenster(nameof(OpenReadOnly), gutschriftKey.kGutschrift);

        private static void Fenster(string cAufruf, int kSchluessel)
        {
            using (var fenster = new Form { Text = "Rechnungskorrektur: " + cAufruf + " " + kSchluessel, StartPosition = FormStartPosition.CenterParent })
            {
                fenster.ShowDialog();
            }
        }
    }
}
