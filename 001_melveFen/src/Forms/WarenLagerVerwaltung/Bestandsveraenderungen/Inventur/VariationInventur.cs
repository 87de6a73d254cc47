// Stand-in: the stock dialog for variation articles; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Inventur
{
    /// <summary>
    /// The stock dialog for variation articles.
    /// </summary>
    public class VariationInventur : Form
    {
        public VariationInventur(string kArtikel, Modus modus)
        {
            Text = nameof(VariationInventur);
        }

        /// <summary>
        /// What the dialog books.
        /// </summary>
        public enum Modus
        {
            Wareneingang,
        }
    }
}
