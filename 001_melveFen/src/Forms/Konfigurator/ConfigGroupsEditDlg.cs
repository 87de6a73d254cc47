// Stand-in: the editor of one configurator group of an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Konfigurator
{
    public class ConfigGroupsEditDlg : Form
    {
        public ConfigGroupsEditDlg(int kArtikel, int kKonfiggruppe)
        {
            Text = nameof(ConfigGroupsEditDlg);
        }
    }
}
