/*
 * Holds SQL that lists the articles mapped to a shipping method, together with their names.
 */
namespace melveFen.Workflows.Services.Kartons
{
    internal class WorkflowKartonQueries
    {
        internal static readonly string GetKartonInfosForVersandart =
            @"
SELECT 
	Artikel.kArtikel as kArtikel, 
	Beschreibung.cName as cName
FROM tArtikel as Artikel
JOIN dbo.tKartonVersandArtMapping as Mapping ON Mapping.kArtikel = Artikel.kArtikel
JOIN dbo.tArtikelBeschreibung as Beschreibung ON Beschreibung.kArtikel = Artikel.kArtikel
WHERE Mapping.kVersandArt = @v AND Beschreibung.kPlattform = 1 AND Beschreibung.kSprache = @s";
    }
}
