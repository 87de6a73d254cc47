// Stand-in: the stock valuation; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Produktverwaltung
{
    public static class Lagerbewertung
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(Lagerbewertung) })
            {
                form.ShowDialog();
            }
        }
    }
}
