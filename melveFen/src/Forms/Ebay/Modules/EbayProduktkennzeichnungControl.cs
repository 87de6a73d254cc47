using System.Windows.Forms;
using melveFen.Forms.Ebay.Resources;
using prireTec.Ebay;

namespace melveFen.Forms.Ebay.Modules
{
    /// <summary>
    /// The product identifiers an eBay listing is matched by (EAN, ISBN, UPC, manufacturer and part number), a differing
    /// EAN and whether the listing is prefilled from eBay's product (in no file; written from the item form, which sets and
    /// reads these members, and its texts in <see cref="EbayResources"/>).
    /// </summary>
    public class EbayProduktkennzeichnungControl : UserControl
    {
        private readonly CheckBox cbEan = new CheckBox { Text = EbayResources.EbayProduktkennzeichnungControl_CheckBox_EAN, AutoSize = true };
        private readonly CheckBox cbIsbn = new CheckBox { Text = EbayResources.EbayProduktkennzeichnungControl_CheckBox_ISBN, AutoSize = true };
        private readonly CheckBox cbUpc = new CheckBox { Text = EbayResources.EbayProduktkennzeichnungControl_CheckBox_UPC, AutoSize = true };
        private readonly CheckBox cbHanHersteller = new CheckBox { Text = EbayResources.EbayProduktkennzeichnungControl_CheckBox_HAN_Hersteller, AutoSize = true };
        private readonly CheckBox cbEanAbweichend = new CheckBox { Text = EbayResources.EbayProduktkennzeichnungControl_CheckBox_EAN_Abweichend, AutoSize = true };
        private readonly TextBox tbEanAbweichend = new TextBox { Width = 120, Enabled = false };
        private readonly CheckBox cbAngebotVorbefuellen = new CheckBox { Text = EbayResources.EbayProduktkennzeichnungControl_CheckBox_Angebot_Vorbefuellen, AutoSize = true };

        public EbayProduktkennzeichnungControl()
        {
            var gb = new GroupBox { Text = EbayResources.EbayProduktkennzeichnungControl_GroupBox_Produktkennzeichnung_Anhand_Von, Dock = DockStyle.Fill };
            var flp = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            flp.Controls.AddRange(new Control[] { cbEan, cbIsbn, cbUpc, cbHanHersteller, cbEanAbweichend, tbEanAbweichend, cbAngebotVorbefuellen });
            gb.Controls.Add(flp);
            Controls.Add(gb);
            // A differing EAN is entered only while its box is ticked.
            cbEanAbweichend.CheckedChanged += (sender, e) => tbEanAbweichend.Enabled = cbEanAbweichend.Checked;
        }

        /// <summary>The identifiers ticked.</summary>
        public ProduktKennzeichnungsFelder ProduktKennzeichnungsFelder
        {
            get
            {
                var eFelder = ProduktKennzeichnungsFelder.Keine;
                if (cbEan.Checked) eFelder |= ProduktKennzeichnungsFelder.EAN;
                if (cbIsbn.Checked) eFelder |= ProduktKennzeichnungsFelder.ISBN;
                if (cbUpc.Checked) eFelder |= ProduktKennzeichnungsFelder.UPC;
                if (cbHanHersteller.Checked) eFelder |= ProduktKennzeichnungsFelder.HanHersteller;
                return eFelder;
            }
            set
            {
                cbEan.Checked = value.HasFlag(ProduktKennzeichnungsFelder.EAN);
                cbIsbn.Checked = value.HasFlag(ProduktKennzeichnungsFelder.ISBN);
                cbUpc.Checked = value.HasFlag(ProduktKennzeichnungsFelder.UPC);
                cbHanHersteller.Checked = value.HasFlag(ProduktKennzeichnungsFelder.HanHersteller);
            }
        }

        /// <summary>The EAN sent instead of the article's; empty when its box is not ticked.</summary>
        public string EanAbweichend
        {
            get => cbEanAbweichend.Checked ? tbEanAbweichend.Text : string.Empty;
            set
            {
                tbEanAbweichend.Text = value ?? string.Empty;
                cbEanAbweichend.Checked = !string.IsNullOrEmpty(value);
            }
        }

        public bool AngebotVorbefuellen
        {
            get => cbAngebotVorbefuellen.Checked;
            set => cbAngebotVorbefuellen.Checked = value;
        }

        public bool AngebotVorbefuellenReadonly
        {
            get => !cbAngebotVorbefuellen.Enabled;
            set => cbAngebotVorbefuellen.Enabled = !value;
        }
    }
}
