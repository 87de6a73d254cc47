/*
 * Loads one category through the record layer and returns its key with its name in the standard
 * language, or null when the key has no category.
 */
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Types;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Kategoriedetails
{
    /// <summary>
    /// Reads the categories from tKategorie and their names from tKategorieSprache through the record layer.
    /// </summary>
    public class KategoriedetailsService : IKategoriedetailsService
    {
        public Kategorie GetKategorie(KategorieKey kategorieKey)
        {
            var kategorie = new cylatroKategorie();
            // fillFromDB returning false means no row exists for the key, so the caller gets null
            // instead of a half-filled category.
            if (!kategorie.fillFromDB(kategorieKey.kKategorie))
            {
                return null;
            }

            // Only the language row for the standard language counts; when there is none, the name
            // becomes an empty string, never null.
            var name = cylatroKategoriespracheList.FindByKategorie(kategorie.kKategorie)
                .FirstOrDefault(o => o.kSprache == cylatroSpracheusedList.Standard.kSprache);
            return new Kategorie(kategorie.kKategorie, name?.cName ?? string.Empty);
        }
    }
}
