// Stand-in (the window): the dialog of an invoice correction (credit note); the first commit does not hold this screen. Each
// opening shows a plain window titled with the dialog's name, the call and the document's key; a correction of an invoice is
// made by the sales core first.
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Rechnungskorrektur
{
    public class RechnungskorrekturDialogService : IRechnungskorrekturDialogService
    {
        // Stand-in: a plain window.
        public void CreateGutschrift() => Fenster(nameof(CreateGutschrift), 0);

        /// <summary>
        /// The invoice's new draft correction, made and saved by the sales core's credit notes (<see cref="IRechnungskorrekturService" />),
        /// is opened for editing; where there is no such invoice, nothing opens.
        /// </summary>
        public void CreateAndEditRechnungskorrektur(RechnungKey rechnungKey)
        {
            GutschriftKey gutschriftKey = this.GetDependencyResolver().GetInstance<IRechnungskorrekturService>().CreateRechnungskorrektur(rechnungKey);
            if (gutschriftKey != null)
            {
                LoadKorrektur(gutschriftKey);
            }
        }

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
