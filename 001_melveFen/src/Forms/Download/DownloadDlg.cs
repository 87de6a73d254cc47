// Stand-in: the dialog of an article's download; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Download
{
    public class DownloadDlg : Form
    {
        public DownloadDlg(int kArtikel, int kDownload)
        {
            Text = nameof(DownloadDlg);
        }
    }
}
