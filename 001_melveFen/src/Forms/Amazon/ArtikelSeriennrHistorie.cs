// Stand-in: the serial number history of one article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Amazon
{
    public class ArtikelSeriennrHistorie : Form
    {
        public ArtikelSeriennrHistorie(int kArtikel)
        {
            Text = nameof(ArtikelSeriennrHistorie);
        }
    }
}
