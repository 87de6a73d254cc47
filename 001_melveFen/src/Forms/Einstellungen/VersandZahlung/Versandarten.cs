// Stand-in: the shipping method management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung
{
    public class Versandarten : Form
    {
        public Versandarten()
        {
            Text = nameof(Versandarten);
        }

        public static void Run()
        {
            using (var oForm = new Versandarten())
            {
                oForm.ShowDialog();
            }
        }
    }
}
