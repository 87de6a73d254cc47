// Stand-in: the notice about a beta version; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Beta
{
    public class BetaHinweis : Form
    {
        public BetaHinweis()
        {
            Text = nameof(BetaHinweis);
        }
    }
}
