// Stand-in: the controller that opens the article details; the first commit does not hold this controller.
using System.Windows.Forms;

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
    }
}
