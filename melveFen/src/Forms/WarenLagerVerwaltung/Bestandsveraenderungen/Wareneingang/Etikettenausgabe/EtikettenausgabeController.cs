// Stand-in: the label output (choice of label printer and start numbers, then printing through the label designer); the first commit does not hold this screen.
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang.Etikettenausgabe
{
    public static class EtikettenausgabeController
    {
        public static void Run(IEnumerable<EtikettenausgabeEtikett> etiketten)
        {
            using (var oForm = new Form { Text = nameof(EtikettenausgabeController) })
            {
                oForm.ShowDialog();
            }
        }
    }
}
