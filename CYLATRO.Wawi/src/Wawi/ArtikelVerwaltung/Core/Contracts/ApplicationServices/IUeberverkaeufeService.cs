using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The articles' overselling per platform (the workflow action "Überverkauf pro Plattform").
    /// </summary>
    public interface IUeberverkaeufeService
    {
        /// <summary>The platforms and shops an article is sold on, as a new article has them: no overselling.</summary>
        IList<IArtikelPlattformUeberverkauf> GetPlattformUeberverkaeufeForNewArtikel();

        /// <summary>The article's overselling on each platform and shop.</summary>
        IList<IArtikelPlattformUeberverkauf> GetArtikelUeberverkauefe(ArtikelKey artikel);

        /// <summary>Stores the article's overselling on each of the platforms and shops given.</summary>
        void SavePlattformUeberverkaeufe(ArtikelKey artikel, IEnumerable<IArtikelPlattformUeberverkauf> ueberverkaeufe);
    }
}
