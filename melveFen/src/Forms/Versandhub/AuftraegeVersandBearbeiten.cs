// Stand-in: the dialog that edits the shipping of orders; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Versandhub
{
    /// <summary>
    /// The dialog that edits the shipping of orders.
    /// </summary>
    public class AuftraegeVersandBearbeiten : Form
    {
        public AuftraegeVersandBearbeiten()
        {
            Text = nameof(AuftraegeVersandBearbeiten);
        }

        /// <summary>
        /// Takes the order keys that the dialog edits.
        /// </summary>
        public void initialize(string cKBestellungen)
        {
            // Stand-in: the dialog is in no file, so no file says what it edits on these orders; it keeps and edits nothing.
        }
    }
}
