// Stand-in: the best-before date management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung
{
    public class MHD_Verwaltung : Form
    {
        public MHD_Verwaltung()
        {
            Text = nameof(MHD_Verwaltung);
        }
    }
}
