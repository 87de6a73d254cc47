// Stand-in for the banking SDK's form that chooses a FinTS TAN procedure (not served by NuGet); the procedures come
// from the bank, which the stand-in does not reach, so it offers none.
using System.Windows.Forms;

namespace Galvira.FinTS.Forms
{
    public class FinTanProcForm : Form
    {
        public FinTanProcForm(IWin32Window owner)
        {
            Owner = owner as Form;
            Text = "TAN-Verfahren";
        }
    }
}
