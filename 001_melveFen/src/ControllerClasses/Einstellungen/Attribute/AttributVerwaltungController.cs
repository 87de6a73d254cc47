// Stand-in: the attribute management dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Einstellungen.Attribute
{
    /// <summary>
    /// The attribute management dialog.
    /// </summary>
    public static class AttributVerwaltungController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(AttributVerwaltungController) };
            frm.ShowDialog();
        }
    }
}
