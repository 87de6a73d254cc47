// Stand-in: the dialog that creates variation combinations of an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.VariationsKombinationen
{
    /// <summary>
    /// The dialog that creates variation combinations of an article.
    /// </summary>
    public static class VariationsKombinationenErstellenController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(int kArtikel)
        {
            using var frm = new Form { Text = nameof(VariationsKombinationenErstellenController) };
            frm.ShowDialog();
        }
    }
}
