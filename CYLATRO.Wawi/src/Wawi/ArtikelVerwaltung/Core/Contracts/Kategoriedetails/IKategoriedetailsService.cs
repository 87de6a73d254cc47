using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Types;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails
{
    /// <summary>
    /// Reads the categories of the Wawi's category tree.
    /// </summary>
    public interface IKategoriedetailsService
    {
        /// <summary>The category with its name in the standard language; null where there is none.</summary>
        Kategorie GetKategorie(KategorieKey kategorieKey);
    }
}
