// Stand-in: the special price management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Sonderpreisverwaltung
{
    public class Sonderpreisverwaltung : Form
    {
        public Sonderpreisverwaltung()
        {
            Text = nameof(Sonderpreisverwaltung);
        }
    }
}
