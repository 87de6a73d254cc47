// Stand-in: the EAN pool management dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.EANVerwaltung
{
    /// <summary>
    /// The EAN pool management dialog.
    /// </summary>
    public class EANVerwaltung : Form
    {
        public EANVerwaltung()
        {
            Text = nameof(EANVerwaltung);
        }
    }
}
