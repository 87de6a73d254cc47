// Stand-in: the item list of a configurator group; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Konfigurator
{
    public class ConfigGroupItemsDlg : Form
    {
        public ConfigGroupItemsDlg(int kKonfiggruppe)
        {
            Text = nameof(ConfigGroupItemsDlg);
        }
    }
}
