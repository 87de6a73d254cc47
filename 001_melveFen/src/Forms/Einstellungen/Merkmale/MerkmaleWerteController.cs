// Stand-in: the management dialog for features (Merkmale) and their values; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Merkmale
{
    /// <summary>
    /// The management dialog for features (Merkmale) and their values.
    /// </summary>
    public static class MerkmaleWerteController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(MerkmaleWerteController) };
            frm.ShowDialog();
        }
    }
}
