namespace CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails
{
    /// <summary>
    /// The tab the article details open on.
    /// </summary>
    public enum ArtikeldetailsTabPage
    {
        Vorlaufzeiten,
        Allgemein,
        Lieferant,

        /// <summary>The article's overview (the transfer overview's positions open it).</summary>
        Uebersicht,

        /// <summary>The article's sales channels (the marketplace window's further channels' offers and events open it).</summary>
        Verkaufskanaele,

        /// <summary>The article's details (the shipping window's positions open it).</summary>
        Artikeldetails,

        /// <summary>The article's details, under the name the eBay listing import opens them with.</summary>
        Details = Artikeldetails
    }
}
