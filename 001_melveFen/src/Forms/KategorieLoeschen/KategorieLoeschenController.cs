// Stand-in: the deletion of a category; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.KategorieLoeschen
{
    public static class KategorieLoeschenController
    {
        public static void Run(int kKategorie)
        {
            using (var form = new Form { Text = nameof(KategorieLoeschenController) })
            {
                form.ShowDialog();
            }
        }
    }
}
