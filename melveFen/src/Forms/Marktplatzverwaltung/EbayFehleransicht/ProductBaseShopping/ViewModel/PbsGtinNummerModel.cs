/*
 * One GTIN number as a single-column list row, built by PbsProductModel for each entry of the
 * ISBN, EAN or UPC lists.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.ViewModel
{
    public class PbsGtinNummerModel
    {
        public PbsGtinNummerModel(string nummer)
        {
            Nummer = nummer;
        }

        /// <summary>
        /// Gets the nummer.
        /// </summary>
        [ListViewColumn("Nummer")]
        public string Nummer { get; }
    }
}
