// Stand-in: the dialog that copies the configuration groups of an article; the first commit does not hold this screen.
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Konfigurator
{
    /// <summary>
    /// The dialog that copies the configuration groups of an article.
    /// </summary>
    public class cylatroConfigGroupsCopyDlg : Form
    {
        public cylatroConfigGroupsCopyDlg(jallaZa artikel)
        {
            Text = nameof(cylatroConfigGroupsCopyDlg);
        }
    }
}
