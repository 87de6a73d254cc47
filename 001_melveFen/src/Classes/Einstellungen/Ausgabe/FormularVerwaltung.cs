// Stand-in: the management dialog for print forms; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Ausgabe
{
    /// <summary>
    /// The management dialog for print forms.
    /// </summary>
    public static class FormularVerwaltung
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(FormularVerwaltung) };
            frm.ShowDialog();
        }
    }
}
