// Stand-in: the dialog that copies details of one article to other articles; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.ArtikeldetailsKopieren
{
    /// <summary>
    /// The dialog that copies details of one article to other articles.
    /// </summary>
    public static class ArtikelDetailsKopierenController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(int kQuellArtikel, string cZielArtikelListe)
        {
            using var frm = new Form { Text = nameof(ArtikelDetailsKopierenController) };
            frm.ShowDialog();
        }
    }
}
