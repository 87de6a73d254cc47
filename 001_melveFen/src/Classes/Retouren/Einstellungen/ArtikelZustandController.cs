// Stand-in: the article condition settings of returns; the first commit does not hold this screen (only the handlers of
// Classes/Artikelzustaende, which nothing calls and which wait on IArtikelDeleteService and the condition's procedures).
using System.Windows.Forms;

namespace melveFen.Classes.Retouren.Einstellungen
{
    public static class ArtikelZustandController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(ArtikelZustandController) })
            {
                form.ShowDialog();
            }
        }
    }
}
