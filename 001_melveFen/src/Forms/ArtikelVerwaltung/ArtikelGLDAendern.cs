// Stand-in: the dialog that changes the purchase price of an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung
{
    public class ArtikelGLDAendern : Form
    {
        public ArtikelGLDAendern()
        {
            Text = nameof(ArtikelGLDAendern);
        }

        /// <summary>
        /// The purchase price entered; 0 while nothing is entered.
        /// </summary>
        public double Eingabe { get; private set; }

        public void initialize(int kArtikel)
        {
        }
    }
}
