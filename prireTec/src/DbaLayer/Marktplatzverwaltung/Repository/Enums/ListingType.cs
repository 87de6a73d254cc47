namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums
{
    /// <summary>
    /// The kind of an eBay listing as the listing lists show it. ebay_item.ListingType holds eBay's name: Chinese is an
    /// auction, FixedPriceItem and StoresFixedPrice are fixed-price listings.
    /// </summary>
    public enum ListingType
    {
        FixedPriceItem = 0,
        Auktion = 1,
        LIQUIDATION = 2,
        ALIEN_ITEM = 3
    }
}
