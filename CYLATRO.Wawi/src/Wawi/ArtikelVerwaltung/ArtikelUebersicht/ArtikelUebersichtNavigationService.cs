// Stand-in: the article overview's address in the new shell, a host program that this build does not hold.
using System;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.ArtikelUebersicht;

namespace CYLATRO.Wawi.ArtikelVerwaltung.ArtikelUebersicht
{
    /// <summary>
    /// Where the new shell shows the article overview (036 CYLATRO_ArtikelVerwaltung, through the connector's view locator).
    /// </summary>
    public class ArtikelUebersichtNavigationService : IArtikelUebersichtNavigationService
    {
        // Stand-in: the new shell, which navigates by these addresses, is not in this build; the address names the area, as the locator's customer area address does.
        public Uri GetArtikelUebersichtNavigationTarget() => new Uri("http://localhost/ArtikelUebersichtNavigationTarget");
    }
}
