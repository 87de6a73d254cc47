// Stand-in: the company management dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Firmen
{
    /// <summary>
    /// The company management dialog.
    /// </summary>
    public static class FirmenVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(FirmenVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
