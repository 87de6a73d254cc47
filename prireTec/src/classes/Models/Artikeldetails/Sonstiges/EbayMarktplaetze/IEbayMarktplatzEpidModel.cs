namespace prireTec.classes.Models.Artikeldetails.Sonstiges.EbayMarktplaetze
{
    /// <summary>
    /// The eBay product id (ePID) of an article on one eBay marketplace, as the article details' misc tab lists and edits it.
    /// </summary>
    public interface IEbayMarktplatzEpidModel
    {
        /// <summary>The marketplace's name.</summary>
        string Marktplatz { get; }

        string Epid { get; set; }
    }
}
