using CYLATRO.Wawi.CoreConnector.Contracts.Verkauf;
using melveFen.Forms.KonfigurationsGruppen;

namespace melveFen.Forms.Konfigurator
{
    /// <summary>
    /// The configurator of an order position as the main program calls it (036 CYLATRO_KonfigOrder): the article
    /// configuration dialog on the configuration that the sales side hands over as XML.
    /// </summary>
    public class ConfigEditOrderDlg : ArtikelKonfigurierenView
    {
        public ConfigEditOrderDlg(string cXml)
            : base(VerkaufArtikelkonfigurator.FromXml(cXml))
        {
        }

        /// <summary>
        /// The configuration as XML, with the positions chosen when the dialog was confirmed.
        /// </summary>
        public string getXml()
        {
            return GetCurrentKonfiguration().ToXml();
        }
    }
}
