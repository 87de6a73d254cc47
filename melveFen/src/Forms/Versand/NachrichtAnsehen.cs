// Stand-in: the messages of a customer; the first commit does not hold this screen (a supplier's messages open its NachrichtLogLieferant).
using System.Windows.Forms;

namespace melveFen.Forms.Versand
{
    public class NachrichtAnsehen : Form
    {
        public NachrichtAnsehen(int kKunde, int kLieferant)
        {
            Text = nameof(NachrichtAnsehen);
        }
    }
}
