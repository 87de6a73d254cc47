namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe
{
    /// <summary>
    /// An eBay listing as the marketplace window hands it to the eBay tools.
    /// </summary>
    public interface IEbayAngebotBase
    {
        /// <summary>The listing in the Wawi (ebay_item.kItem).</summary>
        int kEbayItem { get; }

        /// <summary>Its number on eBay, empty while it is not listed.</summary>
        string ItemId { get; }

        /// <summary>Its eBay marketplace (ebay_item.SiteID).</summary>
        int SiteId { get; }
    }
}
