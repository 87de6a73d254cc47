/*
 * Holds one article to delete as its key and article number, both set once by the constructor and
 * read-only afterwards.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel
{
    /// <summary>Ein zu löschender Artikel mit seiner Artikelnummer.</summary>
    public class ArtikelToDelete
    {
        /// <summary>
        /// Stores both values unchanged, without checks, so a null key or number reaches callers as
        /// given.
        /// </summary>
        public ArtikelToDelete(ArtikelKey artikelKey, string artikelnummer)
        {
            ArtikelKey = artikelKey;
            Artikelnummer = artikelnummer;
        }

        public ArtikelKey ArtikelKey { get; }

        public string Artikelnummer { get; }
    }
}
