// Stand-in: the old orders list's dialog that sets an Amazon order's shipping by hand; no file holds it or says what it asks.
using System.Drawing;
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    /// <summary>
    /// A plain window titled with its name, for the order that the old orders list hands it; it sets and sends nothing.
    /// </summary>
    public class AmazonBestellungVersandSetzen : Form
    {
        public AmazonBestellungVersandSetzen(cylatroPf_amazon_bestellung oBestellung)
        {
            Name = nameof(AmazonBestellungVersandSetzen);
            Text = nameof(AmazonBestellungVersandSetzen) + " " + oBestellung.cOrderId;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 120);
        }
    }
}
