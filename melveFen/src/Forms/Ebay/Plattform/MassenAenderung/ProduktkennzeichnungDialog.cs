/*
 * Modal dialog that places one product-marking editor between a header and an OK/Cancel footer.
 * DataSource passes straight through to that editor, so callers set it before showing the dialog
 * and read it back after OK.
 */
using System.Windows.Forms;
using privaNix;
using prireTec.Core.Ebay;
using prireTec.Ebay;

namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    partial class ProduktkennzeichnungDialog : talteNor.cylatroForm.cylatroForm
    {
        internal ProduktkennzeichnungDialog()
        {
            InitializeComponent();
            // Setting DialogResult lets either footer button close the dialog with that result.
            cylatroDialogFooter1.getButton(cylatroFooterType.ok).DialogResult = System.Windows.Forms.DialogResult.OK;
            cylatroDialogFooter1.getButton(cylatroFooterType.cancel).DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        internal ProduktKennzeichnungsFelder DataSource
        {
            get { return ebayProduktkennzeichnungControl1.DataSource; }
            set { ebayProduktkennzeichnungControl1.DataSource = value; }
        }
    }
}
