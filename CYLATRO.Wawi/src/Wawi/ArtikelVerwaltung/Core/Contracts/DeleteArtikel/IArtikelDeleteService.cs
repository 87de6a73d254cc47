using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel
{
    /// <summary>
    /// Löscht Artikel: prüft vorher, was das Löschen verhindert, und gibt je Artikel die Ergebnisse zurück.
    /// </summary>
    public interface IArtikelDeleteService
    {
        /// <summary>Die Artikel unter den Schlüsseln, die es gibt, mit ihrer Artikelnummer.</summary>
        IReadOnlyList<ArtikelToDelete> GetArtikelToDeleteWithArtikelnummer(ISet<ArtikelKey> artikelKeys);

        /// <summary>Je Artikel, der nicht gelöscht werden kann, die Gründe; Artikel ohne Grund fehlen.</summary>
        IDictionary<ArtikelKey, IReadOnlyList<ArtikelDeleteResult>> ValidateDeleteArtikel(IEnumerable<ArtikelDeleteOptions> artikelDeleteOptions);

        /// <summary>Löscht die Artikel, die die Prüfung bestehen; je Artikel das Ergebnis (erfolgreich oder die Gründe).</summary>
        IDictionary<ArtikelKey, IReadOnlyList<ArtikelDeleteResult>> DeleteArtikel(IEnumerable<ArtikelDeleteOptions> artikelDeleteOptions, BenutzerKey benutzerKey);
    }
}
