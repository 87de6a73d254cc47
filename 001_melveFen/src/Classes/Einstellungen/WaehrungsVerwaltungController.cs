// Stand-in: the currency management dialog and its rate update from the internet; the first commit holds neither (the
// update fetches no rates and reports failure).
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen
{
    /// <summary>
    /// The currency management dialog.
    /// </summary>
    public static class WaehrungsVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(WaehrungsVerwaltungController) };
            frm.ShowDialog();
        }

        /// <summary>
        /// Updates the exchange rates from the internet without a dialog. The rate feed is not part
        /// of the first commit, so no rates are fetched and the update reports failure.
        /// </summary>
        public static bool updateWaehrungsKurseInDBfromInternet()
        {
            return false;
        }
    }
}
