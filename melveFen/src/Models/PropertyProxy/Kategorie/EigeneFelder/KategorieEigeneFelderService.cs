/*
 * Configures the base service with two SQL texts: one lists the non-multilingual free-field
 * attributes with nBezugstyp 1, and the other returns those attributes with their stored values
 * for the category given as @id.
 */
using prireTec.classes.AttributeMaps;

namespace melveFen.Models.PropertyProxy.Kategorie.EigeneFelder;

public class KategorieEigeneFelderService : EigeneFelderService
{
	/// <summary>
	/// Returns only field definitions, ordered by group name and then sort order; the outer join
	/// keeps attributes that have no name row, with cName null.
	/// </summary>
	private const string GetAllQuery = @"
SELECT tAttribut.kAttribut,
    tAttribut.cGruppeName,
    tAttributSprache.cName
FROM dbo.tAttribut
LEFT OUTER JOIN  dbo.tAttributSprache ON tAttribut.kAttribut = tAttributSprache.kAttribut
WHERE tAttribut.nIstFreifeld = 1 
    AND tAttribut.nBezugstyp = 1 
    AND tAttribut.nIstMehrsprachig = 0
ORDER by tAttribut.cGruppeName,
    tAttribut.nSortierung
";

	/// <summary>
	/// The category filter is in the join condition, not WHERE, so each attribute still appears
	/// when the category has no value, with its value columns null; the inner join on tFeldTyp
	/// drops attributes without a field type.
	/// </summary>
	private const string GetQuery = @"
SELECT tAttribut.kAttribut,
    tAttribut.cGruppeName,
    tAttributSprache.cName,
    tFeldTyp.nDatenTyp,
    tKategorieAttributSprache.cWertVarchar,
    tKategorieAttributSprache.nWertInt,
    tKategorieAttributSprache.fWertDecimal,
    tKategorieAttributSprache.dWertDateTime
FROM dbo.tAttribut
LEFT OUTER JOIN dbo.tAttributSprache ON tAttribut.kAttribut = tAttributSprache.kAttribut
LEFT OUTER JOIN dbo.tKategorieAttribut ON tAttribut.kAttribut = tKategorieAttribut.kAttribut
    AND tKategorieAttribut.kKategorie = @id
LEFT OUTER JOIN dbo.tKategorieAttributSprache ON tKategorieAttribut.kKategorieAttribut = tKategorieAttributSprache.kKategorieAttribut
JOIN tFeldTyp ON tAttribut.kFeldTyp = tFeldTyp.kFeldTyp
WHERE tAttribut.nIstFreifeld = 1
    AND tAttribut.nBezugstyp = 1
    AND tAttribut.nIstMehrsprachig = 0
ORDER BY tAttribut.cGruppeName, 
    tAttribut.nSortierung
";

	/// <summary>
	/// The list query is passed first and the per-category query second.
	/// </summary>
	public KategorieEigeneFelderService() : base(GetAllQuery, GetQuery)
	{
	}
}
