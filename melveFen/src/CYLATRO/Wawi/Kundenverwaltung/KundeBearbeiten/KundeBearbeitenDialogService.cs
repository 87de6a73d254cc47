// Stand-in: the customer edit dialog of the main program; the first commit holds only its contracts (038
// Kundenverwaltung/Contracts/KundeBearbeiten), no screen. Editing opens a plain window titled with the dialog's name and
// the customer's key, modally; it changes nothing.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.KundeBearbeiten;

namespace CYLATRO.Wawi.Kundenverwaltung.KundeBearbeiten
{
    /// <summary>
    /// Opens the customer edit dialog for a customer (the shipping, sales and fulfilment windows' "Kunde öffnen").
    /// </summary>
    public class KundeBearbeitenDialogService : IKundeBearbeitenDialogService
    {
        // Stand-in: the plain window changes no customer, so it is never raised.
        public event Action<KundeKey> KundeEdited;

        // Stand-in: the plain window creates no customer, so it is never raised.
        public event Action<KundeKey> KundeCreated;

        // Stand-in: a plain window; the customer stays as it was.
        public KundeKey EditKunde(KundeKey kundeKey)
        {
            using (var fenster = new Form { Text = "Kunde bearbeiten: " + kundeKey.kKunde, StartPosition = FormStartPosition.CenterParent })
            {
                fenster.ShowDialog();
            }

            return kundeKey;
        }

        public Task<KundeKey> EditKundeAsync(KundeKey kundeKey)
        {
            // Stand-in: no caller in the build uses it.
            throw new NotSupportedException();
        }

        public KundeKey CreateNewKunde(KundeBearbeitenPresets presets = null)
        {
            // Stand-in: no caller in the build uses it.
            throw new NotSupportedException();
        }

        public Task<KundeKey> CreateNewKundeAsync(KundeBearbeitenPresets presets = null)
        {
            // Stand-in: no caller in the build uses it.
            throw new NotSupportedException();
        }
    }
}
