/*
 * Loads the eBay shop categories for one eBay user, then builds a dialog and a service that works
 * on the dialog's tree view and label, and wires up the dialog's OK and Cancel events. Go shows
 * the dialog modally. On OK, the service's Save result is stored in NewValue before the dialog
 * closes with OK.
 */
using melveFen.Classes.Ebay.Helper;
using melveFen.Forms.Marktplatzverwaltung.EbayForms.MassenUpdate;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Ebay
{
    internal class EbayShopKategorieController
    {
        private readonly EbayShopKategorieService _ebayShopKategorieService;
        private readonly EbayShopKategorieDialog _ebayShopKategorieDialog;

        public EbayShopKategorieController(int ebayUser, int nNr)
        {
            cylatroEbay_shop_categoryList ebayShopCategorieList = new cylatroEbay_shop_categoryList();
            ebayShopCategorieList.fillByEbayUser(ebayUser);
            _ebayShopKategorieDialog = new EbayShopKategorieDialog();
            // LbShopCategory1 reads the dialog's label, so the dialog has to be created on the
            // line above before this runs.
            _ebayShopKategorieService = new EbayShopKategorieService(_ebayShopKategorieDialog.TvShopCategory1, LbShopCategory1, nNr, ebayShopCategorieList);
            _ebayShopKategorieDialog.OkClicked.Run += (sender, args) => { Save(); };
            _ebayShopKategorieDialog.CancelClicked.Run += (sender, args) => { CancelClick(); };
        }


        public System.Windows.Forms.Label LbShopCategory1
        {
            get { return _ebayShopKategorieDialog.LbShopCategory1; }
            set { _ebayShopKategorieDialog.LbShopCategory1 = value; }
        }

        private void Save()
        {
            // Set before DialogResult so that the value is ready when Go returns OK. On Cancel,
            // NewValue keeps its earlier value, which is 0 by default.
            NewValue = _ebayShopKategorieService.Save();
            _ebayShopKategorieDialog.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void CancelClick()
        {
            _ebayShopKategorieDialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        public System.Windows.Forms.DialogResult Go()
        {
            return _ebayShopKategorieDialog.ShowDialog();
        }

        public long NewValue { get; set; }
    }
}
