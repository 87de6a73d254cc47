// Stand-in: the manufacturer management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Hersteller
{
    public static class HerstellerVerwaltung
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(HerstellerVerwaltung) })
            {
                form.ShowDialog();
            }
        }
    }
}
