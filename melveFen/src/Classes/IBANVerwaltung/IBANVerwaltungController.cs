// Stand-in: the IBAN management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.IBANVerwaltung
{
    public static class IBANVerwaltungController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(IBANVerwaltungController) })
            {
                form.ShowDialog();
            }
        }
    }
}
