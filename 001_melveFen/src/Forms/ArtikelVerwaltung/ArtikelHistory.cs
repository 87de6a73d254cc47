// Stand-in: the history of an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung
{
    public class ArtikelHistory : Form
    {
        public ArtikelHistory(int kArtikel)
        {
            Text = nameof(ArtikelHistory);
        }
    }
}
