// Stand-in: the dialog that creates variation combinations for many articles; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.VariationsKombinationen
{
    /// <summary>
    /// The dialog that creates variation combinations for many articles.
    /// </summary>
    public static class MassenVariationskombinationenErstellenController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(int kKategorie)
        {
            using var frm = new Form { Text = nameof(MassenVariationskombinationenErstellenController) };
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(string artikelKeys)
        {
            using var frm = new Form { Text = nameof(MassenVariationskombinationenErstellenController) };
            frm.ShowDialog();
        }
    }
}
