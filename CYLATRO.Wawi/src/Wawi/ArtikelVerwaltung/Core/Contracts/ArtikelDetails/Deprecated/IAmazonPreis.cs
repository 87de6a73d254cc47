namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated
{
    /// <summary>
    /// An Amazon offer of an article with its current price and the new price to be sent, as the article details'
    /// marketplace price list shows it.
    /// </summary>
    public interface IAmazonPreis
    {
        string Marktplatz { get; }
        string ASIN1 { get; }
        string Account { get; }
        string Angebotsname { get; }
        string SellerSKU { get; }
        double AktuellerPreis { get; }
        double NeuerPreis { get; set; }
        string Waehrung { get; }

        /// <summary>The Amazon platform of the offer.</summary>
        int nPlattform { get; }

        /// <summary>The Amazon account (kUser) of the offer.</summary>
        int kUser { get; }

        /// <summary>Forgets the changes made since loading, as where the new price is only preset.</summary>
        void MarkClean();
    }
}
