// Stand-in: the customer print text management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.KundenDrucktexte
{
    public static class KundenDrucktextVerwaltung
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(KundenDrucktextVerwaltung) })
            {
                form.ShowDialog();
            }
        }
    }
}
