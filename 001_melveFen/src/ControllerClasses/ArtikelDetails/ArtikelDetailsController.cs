using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

namespace melveFen.ControllerClasses.ArtikelDetails
{
    /// <summary>
    /// Opens the article details of an article from the article list and the other dialogs.
    /// </summary>
    public class ArtikelDetailsController
    {
        /// <summary>
        /// Opens the article details dialog (<see cref="DbObjectController.ArtikelDetailsController"/>) for the article;
        /// a key of 0 opens a new article. The category is the one the article list shows; the dialog assigns the
        /// categories itself.
        /// </summary>
        public static void Run(int kArtikel, int kKategorie)
        {
            DbObjectController.ArtikelDetailsController.Run(kArtikel);
        }

        /// <summary>Opens the article details on a tab; true when they were closed with OK.</summary>
        public static bool Edit(int kArtikel, ArtikeldetailsTabPage eTabPage)
        {
            // Stand-in: the article details with tabs (Forms/ArtikelVerwaltung/Artikeldetails/Tabs) have no host form in the first commit.
            using (var oForm = new Form { Text = nameof(ArtikelDetailsController) })
            {
                return oForm.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
