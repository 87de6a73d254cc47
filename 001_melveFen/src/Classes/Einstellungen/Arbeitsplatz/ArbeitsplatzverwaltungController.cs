// Stand-in: the workstation (printer) settings dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Arbeitsplatz
{
    /// <summary>
    /// The workstation (printer) settings dialog.
    /// </summary>
    public class ArbeitsplatzverwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public void Run()
        {
            using var frm = new Form { Text = nameof(ArbeitsplatzverwaltungController) };
            frm.ShowDialog();
        }
    }
}
