// Stand-in: the delivery note information of an order; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Bestellungen
{
    public class LieferscheinInfo : Form
    {
        public LieferscheinInfo(int kBestellung)
        {
            Text = nameof(LieferscheinInfo);
        }
    }
}
