using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Umlagerung.Model
{
    /// <summary>
    /// A row of the FBA SKU selection: an Amazon SKU of the article mapped to the target warehouse, its FNSKU and its stock in
    /// Amazon's warehouses (the columns' texts as the resource class names them: UmlagerungFBA_SKUAuswahlModel_ListView_Column_*).
    /// </summary>
    internal class UmlagerungFBA_SKUAuswahlModel
    {
        [ListViewColumn("Amazon SKU", FillsFreeSpace = true)]
        public string AmazonSKU { get; set; }

        [ListViewColumn("FNSKU")]
        public string AmazonFNSKU { get; set; }

        [ListViewColumn("Lagerbestand (FBA Lager)")]
        public int BestandAmazon { get; set; }
    }
}
