namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe
{
    /// <summary>
    /// An eBay listing as the marketplace window hands it to the eBay tools.
    /// </summary>
    public interface IEbayAngebotBase
    {
    }
}
