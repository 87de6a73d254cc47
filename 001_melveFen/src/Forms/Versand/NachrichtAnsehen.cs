// Stand-in: the messages of a customer or supplier; the first commit does not hold this screen.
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
