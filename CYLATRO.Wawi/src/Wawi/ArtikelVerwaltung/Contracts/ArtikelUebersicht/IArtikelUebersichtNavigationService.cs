using System;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Contracts.ArtikelUebersicht
{
    /// <summary>
    /// Where the new shell shows the article overview.
    /// </summary>
    public interface IArtikelUebersichtNavigationService
    {
        /// <summary>The navigation address of the article overview.</summary>
        Uri GetArtikelUebersichtNavigationTarget();
    }
}
