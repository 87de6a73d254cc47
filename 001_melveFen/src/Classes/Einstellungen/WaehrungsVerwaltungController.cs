// Stand-in: the currency management dialog; the first commit does not hold this screen.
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
