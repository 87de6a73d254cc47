// Stand-in: the management dialog for form texts; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.TexteVorlagen
{
    /// <summary>
    /// The management dialog for form texts.
    /// </summary>
    public static class FormularTexteVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(FormularTexteVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
