// Stand-in: the management dialog for global texts; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.GlobaleTexte
{
    /// <summary>
    /// The management dialog for global texts.
    /// </summary>
    public static class GlobaleTexteVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(GlobaleTexteVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
