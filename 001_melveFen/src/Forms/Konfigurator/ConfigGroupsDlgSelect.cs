// Stand-in: the selection of configurator groups for an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Konfigurator
{
    public class ConfigGroupsDlgSelect : Form
    {
        public ConfigGroupsDlgSelect(int kArtikel)
        {
            Text = nameof(ConfigGroupsDlgSelect);
        }
    }
}
