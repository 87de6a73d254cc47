// Stand-in: the dialog that edits one goods receipt position (quantity, batch, best-before date, serial numbers); the first commit does not hold this screen.
using System.Windows.Forms;
using prireTec;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    public class WareneingangEditPosition : Form
    {
        public enum WareneingangEditPositionTyp
        {
            Bestellung,
            Gutschrift,
            FreierWareneingang,
            LagerNachbuchung
        }

        public WareneingangEditPosition()
        {
            Text = nameof(WareneingangEditPosition);
        }

        /// <summary>
        /// The edited position; nothing is edited here, so there is none.
        /// </summary>
        public cylatroObject PositionAfterEdit { get; private set; }

        public void initialize(WareneingangEditPositionTyp typ, cylatroObject position, bool bBearbeiten)
        {
        }

        public void SetInitHint(string cHinweis)
        {
        }
    }
}
