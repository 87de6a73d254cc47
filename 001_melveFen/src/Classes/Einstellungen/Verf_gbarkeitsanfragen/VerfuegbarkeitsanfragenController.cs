// Stand-in: the availability request settings; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Verfügbarkeitsanfragen
{
    public static class VerfuegbarkeitsanfragenController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(VerfuegbarkeitsanfragenController) })
            {
                form.ShowDialog();
            }
        }
    }
}
