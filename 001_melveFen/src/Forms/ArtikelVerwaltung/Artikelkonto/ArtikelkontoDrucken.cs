// Stand-in: the print dialog of the article accounts; the first commit does not hold this screen.
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikelkonto
{
    public class ArtikelkontoDrucken : Form
    {
        public ArtikelkontoDrucken(jallaZaList oArtikelList)
        {
            Text = nameof(ArtikelkontoDrucken);
        }
    }
}
