// Stand-in: the search for downloads of articles; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Download
{
    public class DownloadSearchDlg : Form
    {
        public DownloadSearchDlg(bool select)
        {
            Text = nameof(DownloadSearchDlg);
        }

        /// <summary>The downloads chosen in the dialog; the stand-in offers none.</summary>
        public string GetSelectString()
        {
            return string.Empty;
        }
    }
}
