// Stand-in for the banking SDK's form that chooses a FinTS TAN medium (not served by NuGet); the media come from the
// bank, which the stand-in does not reach, so it offers none.
using System.Windows.Forms;

namespace Galvira.FinTS.Forms
{
    public class FinBankingTanMediaForm : Form
    {
        public FinBankingTanMediaForm()
        {
            Text = "TAN-Medium";
        }
    }
}
