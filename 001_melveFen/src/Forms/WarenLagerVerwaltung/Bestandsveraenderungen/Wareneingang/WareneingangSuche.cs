// Stand-in: the goods receipt's search for an order, a credit note or a supplier; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    public class WareneingangSuche : Form
    {
        public enum Suchart
        {
            Bestellung,
            Gutschrift,
            Lieferant
        }

        public WareneingangSuche(Suchart eSuchart, string cSuchbegriff)
        {
            Text = nameof(WareneingangSuche);
        }

        /// <summary>
        /// The chosen order number, credit note number or supplier; nothing is chosen here.
        /// </summary>
        public string cAuswahl { get; } = string.Empty;
    }
}
