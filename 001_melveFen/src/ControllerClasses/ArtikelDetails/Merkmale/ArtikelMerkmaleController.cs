// Stand-in: the dialog that assigns features (Merkmale) to an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.ArtikelDetails.Merkmale
{
    /// <summary>
    /// The dialog that assigns features (Merkmale) to an article.
    /// </summary>
    public static class ArtikelMerkmaleController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void RunArtikelMerkmaleAssignmentUnbound(int kArtikel)
        {
            using var frm = new Form { Text = nameof(ArtikelMerkmaleController) };
            frm.ShowDialog();
        }
    }
}
