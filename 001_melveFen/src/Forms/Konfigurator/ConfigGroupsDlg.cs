// Stand-in: the configurator groups of an article; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Konfigurator
{
    public class ConfigGroupsDlg : Form
    {
        public ConfigGroupsDlg(int kArtikel)
        {
            Text = nameof(ConfigGroupsDlg);
        }
    }
}
