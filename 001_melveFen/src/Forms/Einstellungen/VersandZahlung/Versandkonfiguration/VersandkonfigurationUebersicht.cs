// Stand-in: the overview of shipping configurations; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration
{
    /// <summary>
    /// The overview of shipping configurations.
    /// </summary>
    public class VersandkonfigurationUebersicht : Form
    {
        public VersandkonfigurationUebersicht()
        {
            Text = nameof(VersandkonfigurationUebersicht);
        }
    }
}
