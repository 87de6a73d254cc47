// Stand-in: the bills of materials that hold an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung
{
    public class ArtikelInStuecklisten : Form
    {
        public ArtikelInStuecklisten(int kArtikel)
        {
            Text = nameof(ArtikelInStuecklisten);
        }
    }
}
