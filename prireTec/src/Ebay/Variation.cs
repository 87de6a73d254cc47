namespace prireTec.Ebay
{
    /// <summary>
    /// A variation of an eBay listing as the listing import reads it: its SKU, price, available quantity, product
    /// identifiers and specifics, and the child article (<see cref="kArtikel"/>, <see cref="kEigenschaftKombi"/>) it is
    /// mapped to or created as.
    /// </summary>
    public class Variation
    {
        public string SKU { get; set; }

        public decimal StartPrice { get; set; }

        public int QuantityAvailable { get; set; }

        public string EAN { get; set; }

        public string UPC { get; set; }

        public string ISBN { get; set; }

        public VariationsWertKonstellation VariationSpecifics { get; set; } = new VariationsWertKonstellation();

        public int kEigenschaftKombi { get; set; }

        public int kArtikel { get; set; }

        /// <summary>A variation of one dimension only (one name), whose value may carry a surcharge on the listing's price.</summary>
        public bool isOneDimensional => VariationSpecifics.Count == 1;
    }
}
