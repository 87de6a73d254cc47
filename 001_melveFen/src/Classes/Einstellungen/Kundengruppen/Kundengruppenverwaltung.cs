// Stand-in: the customer group management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Kundengruppen
{
    public static class Kundengruppenverwaltung
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(Kundengruppenverwaltung) })
            {
                form.ShowDialog();
            }
        }
    }
}
