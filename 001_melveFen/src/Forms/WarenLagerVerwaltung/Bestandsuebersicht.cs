// Stand-in: the stock overview of an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung
{
    public class Bestandsuebersicht : Form
    {
        public Bestandsuebersicht(int kArtikel)
        {
            Text = nameof(Bestandsuebersicht);
        }
    }
}
