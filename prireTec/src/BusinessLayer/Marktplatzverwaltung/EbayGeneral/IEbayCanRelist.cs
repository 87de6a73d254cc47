namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral
{
    /// <summary>
    /// A row that can be listed on eBay again: the listing (ebay_item.kItem) it stands for, 0 where it has none.
    /// </summary>
    public interface IEbayCanRelist
    {
        int kEbayItem { get; }
    }
}
