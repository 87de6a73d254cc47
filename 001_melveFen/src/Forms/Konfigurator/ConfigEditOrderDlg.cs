// Stand-in: the configurator of an order position, until the first commit's KonfigurationsGruppen/ArtikelKonfigurierenView compiles (it waits on the order's configuration VerkaufArtikelkonfigurator, which the first commit does not hold, and its XML in and out); 036 is pointed at it then.
using System.Windows.Forms;

namespace melveFen.Forms.Konfigurator
{
    public class ConfigEditOrderDlg : Form
    {
        private readonly string _cXml;

        public ConfigEditOrderDlg(string cXml)
        {
            _cXml = cXml;
            Text = nameof(ConfigEditOrderDlg);
        }

        /// <summary>
        /// The configuration as XML; unchanged, as this window edits nothing.
        /// </summary>
        public string getXml()
        {
            return _cXml;
        }
    }
}
