// Stand-in: the management dialog for shipping classes; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.VersandZahlung
{
    /// <summary>
    /// The management dialog for shipping classes.
    /// </summary>
    public static class VersandklassenVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(VersandklassenVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
