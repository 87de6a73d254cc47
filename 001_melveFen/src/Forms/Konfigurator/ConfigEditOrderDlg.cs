// Stand-in: the configurator of an order position; the first commit does not hold this screen.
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
