// Stand-in: the unit management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Einheiten
{
    public static class EinheitenVerwaltungController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(EinheitenVerwaltungController) })
            {
                form.ShowDialog();
            }
        }
    }
}
