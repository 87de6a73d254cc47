// Stand-in: the controller that opens the article details; the first commit does not hold this controller.
using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

namespace melveFen.ControllerClasses.ArtikelDetails
{
    public class ArtikelDetailsController
    {
        public static void Run(int kArtikel, int kKategorie)
        {
            using (var oForm = new Form { Text = nameof(ArtikelDetailsController) })
            {
                oForm.ShowDialog();
            }
        }

        /// <summary>Opens the article details on a tab; true when they were closed with OK.</summary>
        public static bool Edit(int kArtikel, ArtikeldetailsTabPage eTabPage)
        {
            using (var oForm = new Form { Text = nameof(ArtikelDetailsController) })
            {
                return oForm.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
