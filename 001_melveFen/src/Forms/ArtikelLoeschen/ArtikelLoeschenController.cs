// Stand-in: the dialog that deletes the given articles; the first commit does not hold this screen (only its fulfilment
// network part ArtikelLoeschenViewDraderio, which waits on a product deletion in the network that no file holds).
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelLoeschen
{
    /// <summary>
    /// The dialog that deletes the given articles.
    /// </summary>
    public static class ArtikelLoeschenController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(List<int> kArtikelList)
        {
            using var frm = new Form { Text = nameof(ArtikelLoeschenController) };
            frm.ShowDialog();
        }
    }
}
