// Stand-in: the price list; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Produktverwaltung
{
    public static class Preisliste
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(Preisliste) })
            {
                form.ShowDialog();
            }
        }
    }
}
