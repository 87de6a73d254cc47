using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// An article's overselling per sales platform and shop: read and saved as one list.
    /// </summary>
    public interface IUeberverkaeufeService
    {
        /// <summary>The article's overselling on each platform and shop it is offered on.</summary>
        List<PlattformUeberverkauf> GetArtikelPlattformUeberverkaeufeList(ArtikelKey artikel);

        /// <summary>Saves the article's overselling per platform and shop as the import saves it (without further steps).</summary>
        void SavePlattformUeberverkaeufeAmeise(ArtikelKey artikel, IEnumerable<PlattformUeberverkauf> ueberverkaeufe);

        /// <summary>The platforms and shops an article is sold on, as a new article has them: no overselling (the workflow action "Überverkauf pro Plattform").</summary>
        IList<IArtikelPlattformUeberverkauf> GetPlattformUeberverkaeufeForNewArtikel();

        /// <summary>The article's overselling on each platform and shop, with their names.</summary>
        IList<IArtikelPlattformUeberverkauf> GetArtikelUeberverkauefe(ArtikelKey artikel);

        /// <summary>Stores the article's overselling on each of the platforms and shops given.</summary>
        void SavePlattformUeberverkaeufe(ArtikelKey artikel, IEnumerable<IArtikelPlattformUeberverkauf> ueberverkaeufe);
    }
}
