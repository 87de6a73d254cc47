using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Ebay.Plattform
{
    public partial class EbayAngebotsVerwaltung
    {
        /// <summary>
        /// Tells the user that no listing is marked (in no file; named by the list's click handlers, the text chosen).
        /// </summary>
        private void messageNoRowSelected()
        {
            cylatroMessageBox.Show("Bitte markieren Sie zuerst ein Angebot.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
    }
}
