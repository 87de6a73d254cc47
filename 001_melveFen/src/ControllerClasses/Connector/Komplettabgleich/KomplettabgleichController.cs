// Stand-in: the full shop synchronisation dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Connector.Komplettabgleich
{
    /// <summary>
    /// The full shop synchronisation dialog.
    /// </summary>
    public static class KomplettabgleichController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(KomplettabgleichController) };
            frm.ShowDialog();
        }
    }
}
