// Stand-in: the country management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.LaenderVerwaltung
{
    public class LaenderVerwalten : Form
    {
        public LaenderVerwalten()
        {
            Text = nameof(LaenderVerwalten);
        }
    }
}
