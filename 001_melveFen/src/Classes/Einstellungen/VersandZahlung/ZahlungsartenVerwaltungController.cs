// Stand-in: the payment method management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.VersandZahlung
{
    public static class ZahlungsartenVerwaltungController
    {
        public static void Run()
        {
            using (var oForm = new Form { Text = nameof(ZahlungsartenVerwaltungController) })
            {
                oForm.ShowDialog();
            }
        }
    }
}
