namespace prireTec.classes.Models.Artikeldetails.Sonstiges.EbayMarktplaetze
{
    /// <summary>
    /// The eBay product identifier (ePID) of an article on one eBay marketplace.
    /// </summary>
    public interface IEbayMarktplatzEpidModel
    {
        string Marktplatz { get; }

        string Epid { get; set; }
    }
}
