// Stand-in: the dialog that copies configuration groups, until 001's KonfigurationsGruppen.CopyKonfigurationsGruppeView (the same screen) compiles and 036 calls it.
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
