namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated
{
    /// <summary>
    /// An eBay offer of an article with its price, as the article details' marketplace price list shows it.
    /// </summary>
    public interface IEbayPreis
    {
        string Marktplatz { get; }
        string Account { get; }
        string Name { get; }

        /// <summary>The offer's number; empty for a template.</summary>
        string Angebotsnummer { get; }

        /// <summary>Whether the offer is in a sale event (its price cannot be changed).</summary>
        bool IstVerkaufsaktion { get; }

        double Preis { get; set; }
        string Waehrung { get; }
        string Endzeit { get; }
        int ItemKey { get; }
    }
}
