// Stand-in: the dialog that uploads files of an order to a shop; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Upload
{
    public class UploadDlg : Form
    {
        public UploadDlg(int kShop, int kBestellung)
        {
            Text = nameof(UploadDlg);
        }
    }
}
