// Stand-in: the print text selection for one customer; the first commit does not hold this screen.
using prireTec.classes.solsaTec;
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.KundenDrucktexte
{
    public static class KundenDrucktextAuswahl
    {
        public static void Run(cylatroKunde kunde)
        {
            using (var form = new Form { Text = nameof(KundenDrucktextAuswahl) })
            {
                form.ShowDialog();
            }
        }
    }
}
