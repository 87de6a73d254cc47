/*
 * Hosts the eBay product-marking control in a dialog whose DataSource reads and writes the
 * control's selection directly, keeping no copy of its own.
 */
using System.Windows.Forms;
using privaNix;
using prireTec.Ebay;

namespace melveFen.Forms.Ebay.Plattform.MassenUpdate
{
    internal partial class ProduktkennzeichnungDialog : talteNor.cylatroForm.cylatroForm
    {
        internal ProduktkennzeichnungDialog()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because that call creates the footer and
            // loads its buttons.
            dialogFooter.getButton(privaNix.cylatroFooterType.OK).DialogResult = System.Windows.Forms.DialogResult.OK;
            dialogFooter.getButton(privaNix.cylatroFooterType.Cancel).DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Set this before showing the dialog and read it after OK; the designer starts it at
        /// Keine.
        /// </summary>
        internal ProduktKennzeichnungsFelder DataSource
        {
            get
            {
                return this.ebayProduktkennzeichnungControl.ProduktKennzeichnungsFelder;
            }
            set
            {
                this.ebayProduktkennzeichnungControl.ProduktKennzeichnungsFelder = value;
            }
        }
    }
}
