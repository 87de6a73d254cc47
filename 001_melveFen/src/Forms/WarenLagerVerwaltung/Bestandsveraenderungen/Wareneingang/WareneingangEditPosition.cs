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
        /// The position as initialize prepared it; this window edits nothing.
        /// </summary>
        public cylatroObject PositionAfterEdit { get; private set; }

        /// <summary>
        /// A preview position being edited stays as it is; a new one is a copy of the selected position whose quantity is
        /// what is still open of it (nNichtUebernommen), where that is known.
        /// </summary>
        public void initialize(WareneingangEditPositionTyp typ, cylatroObject position, bool bBearbeiten)
        {
            if (bBearbeiten)
            {
                PositionAfterEdit = position;
                return;
            }

            PositionAfterEdit = new cylatroObject();
            PositionAfterEdit.fillFromCylatroObject(position);
            if (position.GetDoubleOrDefault("nNichtUebernommen", -1.0) > 0.0)
            {
                PositionAfterEdit.SetValue("nMenge", position.GetDoubleOrDefault("nNichtUebernommen", -1.0));
            }
        }

        public void SetInitHint(string cHinweis)
        {
        }
    }
}
