// Stand-in: the custom field management dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Einstellungen.Freifelder
{
    /// <summary>
    /// The custom field management dialog.
    /// </summary>
    public static class FreifeldVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(FreifeldVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
