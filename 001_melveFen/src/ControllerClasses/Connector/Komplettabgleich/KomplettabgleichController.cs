// Stand-in: the full shop synchronisation dialog; the first commit does not hold this screen, only its texts (Resources/KomplettabgleichResources: the connector shops with what each syncs completely), and what it sets lives in the shop connector, which the first commit does not hold either.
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
