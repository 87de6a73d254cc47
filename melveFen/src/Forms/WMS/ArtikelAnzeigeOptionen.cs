// Stand-in: the WMS display options of articles (which pictures and which order details the WMS shows); the first
// commit holds this screen under no name and no caller implies its content.
using System.Windows.Forms;

namespace melveFen.Forms.WMS
{
    public class ArtikelAnzeigeOptionen : Form
    {
        /// <summary>Where in the WMS the options apply.</summary>
        public enum WMS_Verwendung
        {
            ArtikelBild,
            AuftragsDetails,
            // The WMS's rows: the article details under a row, and those of the selected row (040's Tester opens them).
            RowExpander,
            SelectedRow
        }

        public ArtikelAnzeigeOptionen(WMS_Verwendung eVerwendung)
        {
            Text = nameof(ArtikelAnzeigeOptionen) + " (" + eVerwendung + ")";
        }
    }
}
