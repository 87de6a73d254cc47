// Stand-in: the controller that opens the category details (its form, Forms/Kategorieverwaltung/formKategorieDetails(int kCategory, int kSuperCategory), is not in the build yet); the first commit does not hold this controller.
using System.Windows.Forms;

namespace melveFen.Forms.KategorieDetails
{
    public class KategorieDetailsController
    {
        public static void Run(int kKategorie, int kOberKategorie)
        {
            using (var oForm = new Form { Text = nameof(KategorieDetailsController) })
            {
                oForm.ShowDialog();
            }
        }
    }
}
