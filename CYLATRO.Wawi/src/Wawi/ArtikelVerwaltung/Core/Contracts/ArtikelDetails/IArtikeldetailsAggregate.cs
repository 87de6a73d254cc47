using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails
{
    /// <summary>
    /// The article that the article details edit.
    /// </summary>
    public interface IArtikeldetailsAggregate
    {
        /// <summary>What kind of article it is now (a variation parent, …).</summary>
        IArtikelDetailsTyp GetCurrentArtikelDetailsTyp();

        /// <summary>The article's stock buffer.</summary>
        int Puffer { get; set; }

        /// <summary>The article's minimum stock over all warehouses.</summary>
        decimal GlobalerMindestBestand { get; set; }
    }
}
