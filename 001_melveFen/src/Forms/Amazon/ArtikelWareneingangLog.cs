// Stand-in: the goods receipt log of one article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Amazon
{
    public class ArtikelWareneingangLog : Form
    {
        public ArtikelWareneingangLog(int kArtikel)
        {
            Text = nameof(ArtikelWareneingangLog);
        }
    }
}
