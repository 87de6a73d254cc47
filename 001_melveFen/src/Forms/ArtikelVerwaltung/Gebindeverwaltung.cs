// Stand-in: the packaging unit management of an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung
{
    public class Gebindeverwaltung : Form
    {
        public Gebindeverwaltung(int kArtikel)
        {
            Text = nameof(Gebindeverwaltung);
        }
    }
}
