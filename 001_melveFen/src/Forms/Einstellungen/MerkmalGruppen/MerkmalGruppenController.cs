// Stand-in: the management dialog for feature groups; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.MerkmalGruppen
{
    /// <summary>
    /// The management dialog for feature groups.
    /// </summary>
    public static class MerkmalGruppenController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(MerkmalGruppenController) };
            frm.ShowDialog();
        }
    }
}
