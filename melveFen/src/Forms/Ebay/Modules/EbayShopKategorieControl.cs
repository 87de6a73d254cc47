using System.Windows.Forms;

namespace melveFen.Forms.Ebay.Modules
{
    /// <summary>
    /// The tree of an eBay account's shop categories and the label of the category chosen (in no file; written from the
    /// shop category dialog EbayShopKategorieDialog, which hands both to EbayShopKategorieService, which fills and reads them).
    /// </summary>
    public class EbayShopKategorieControl : UserControl
    {
        private TreeView _tvShopCategory1;
        private Label _lbShopCategory1;

        public EbayShopKategorieControl()
        {
            _tvShopCategory1 = new TreeView { Dock = DockStyle.Fill };
            _lbShopCategory1 = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 20 };
            Controls.Add(_tvShopCategory1);
            Controls.Add(_lbShopCategory1);
        }

        public TreeView TvShopCategory1
        {
            get => _tvShopCategory1;
            set => _tvShopCategory1 = Tausche(_tvShopCategory1, value);
        }

        public Label LbShopCategory1
        {
            get => _lbShopCategory1;
            set => _lbShopCategory1 = Tausche(_lbShopCategory1, value);
        }

        /// <summary>Puts the control given in place of the one shown.</summary>
        private T Tausche<T>(T alt, T neu) where T : Control
        {
            if (neu != null && !ReferenceEquals(alt, neu))
            {
                neu.Dock = alt.Dock;
                Controls.Remove(alt);
                Controls.Add(neu);
            }
            return neu;
        }
    }
}
