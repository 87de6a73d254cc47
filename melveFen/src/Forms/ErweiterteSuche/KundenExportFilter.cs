// Stand-in: the customer search filter dialog; the first commit does not hold this screen.
using System.Windows.Forms;
using prireTec.dbArtikelFilter;

namespace melveFen.Forms.ErweiterteSuche
{
    public class KundenExportFilter : Form
    {
        public KundenExportFilter(DbExportVorlageFilter filter)
        {
            Text = nameof(KundenExportFilter);
        }
    }
}
