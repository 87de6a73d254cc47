namespace melveFen.Forms.Umlagerung.Model
{
    /// <summary>
    /// A row of the FBA SKU selection: an Amazon SKU of the article mapped to the target warehouse, its FNSKU and its stock in
    /// Amazon's warehouses.
    /// </summary>
    internal class UmlagerungFBA_SKUAuswahlModel
    {
        public string AmazonSKU { get; set; }

        public string AmazonFNSKU { get; set; }

        public int BestandAmazon { get; set; }
    }
}
