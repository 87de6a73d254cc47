// Stand-in: the selection of a warehouse location; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms
{
    public class WarenLagerAuswahl : Form
    {
        public WarenLagerAuswahl()
        {
            Text = nameof(WarenLagerAuswahl);
        }

        /// <summary>
        /// The chosen warehouse location; 0 while none is chosen.
        /// </summary>
        public int WarenLagerPlatz { get; private set; }
    }
}
