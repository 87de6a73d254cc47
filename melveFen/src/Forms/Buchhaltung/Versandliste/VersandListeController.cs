// Stand-in: the shipping list of the accounting area; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Buchhaltung.Versandliste
{
    public static class VersandListeController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(VersandListeController) })
            {
                form.ShowDialog();
            }
        }
    }
}
