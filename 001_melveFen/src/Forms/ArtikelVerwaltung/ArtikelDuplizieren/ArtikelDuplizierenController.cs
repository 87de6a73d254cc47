// Stand-in: the controller that duplicates an article (its view, ArtikelDuplizierenView, is not in the build yet); the first commit does not hold this controller.
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.ArtikelDuplizieren
{
    public class ArtikelDuplizierenController
    {
        public static string Run(int kArtikel)
        {
            using (var oForm = new Form { Text = nameof(ArtikelDuplizierenController) })
            {
                oForm.ShowDialog();
            }
            // Nothing is duplicated here, so there is no new article number.
            return string.Empty;
        }
    }
}
