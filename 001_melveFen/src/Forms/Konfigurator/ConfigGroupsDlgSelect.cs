// Stand-in: the assignment of configurator groups to an article; the first commit holds this screen as melveFen.Forms.KonfigurationsGruppen.KonfigurationsGruppeZuweisenView(int kArtikel), which does not compile yet (it waits on the old solsaTecOLD records dbArtikel, dbArtikelkonfiggruppe, dbArtikelshop, privaNix.Global and a DragAndDropListView); 036 is pointed at it once it does.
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
