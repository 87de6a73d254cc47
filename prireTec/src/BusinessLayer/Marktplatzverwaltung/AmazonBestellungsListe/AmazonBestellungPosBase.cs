using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichBestellungsListe;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBestellungsListe
{
    /// <summary>
    /// A position of the chosen Amazon order in the orders list: the columns of the orders to update's positions (the same
    /// rows of pf_amazon_bestellungpos) with the position's key and its customisation page, which the list's actions use.
    /// </summary>
    public class AmazonBestellungPosBase : AmazonAbgleichBestellungPosBase
    {
        /// <summary>The position (kAmazonBestellungPos).</summary>
        public int AmazonBestellungPosId { get; set; }

        /// <summary>The customisation page of the position at Amazon (cCustomUrl).</summary>
        public string CustomUrl { get; set; }
    }
}
