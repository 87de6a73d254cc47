// Stand-in: the user rights management dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Rechteverwaltung
{
    /// <summary>
    /// The user rights management dialog.
    /// </summary>
    public class Rechteverwaltung : Form
    {
        public Rechteverwaltung()
        {
            Text = nameof(Rechteverwaltung);
        }
    }
}
