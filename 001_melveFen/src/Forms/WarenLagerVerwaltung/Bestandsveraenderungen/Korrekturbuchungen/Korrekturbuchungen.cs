// Stand-in: the stock correction bookings; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Korrekturbuchungen
{
    public class Korrekturbuchungen : Form
    {
        public Korrekturbuchungen(bool bAlleArtikel)
        {
            Text = nameof(Korrekturbuchungen);
        }

        /// <summary>
        /// The article the bookings are shown for.
        /// </summary>
        public int kArtikel { get; set; }
    }
}
