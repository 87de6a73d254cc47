/*
 * Supplies the base custom-field service with its two queries over the attribute tables: one lists
 * the field definitions, and the other adds the values stored for a single record.
 */
using melveFen.Models.PropertyProxy.EigeneFelder;

namespace melveFen.Models.PropertyProxy.Auftrag.EigeneFelder
{
   public class AuftragEigeneFelderService : EigeneFelderService
   {
      /// <summary>
      /// The left join keeps attributes that lack a language row, which then have a null cName; the
      /// WHERE filters must match GetQuery so both lists cover the same attributes.
      /// </summary>
      private const string GetAllQuery = @"
SELECT tAttribut.kAttribut,
    tAttribut.cGruppeName,
    tAttributSprache.cName
FROM dbo.tAttribut
LEFT OUTER JOIN  dbo.tAttributSprache ON tAttribut.kAttribut = tAttributSprache.kAttribut
WHERE tAttribut.nIstFreifeld = 1 
    AND tAttribut.nBezugstyp = 4
    AND tAttribut.nIstMehrsprachig = 0
ORDER by tAttribut.cGruppeName,
    tAttribut.nSortierung
";

      private const string GetQuery = @"
SELECT tAttribut.kAttribut,
    tAttribut.cGruppeName,
    tAttributSprache.cName,
    tFeldTyp.nDatenTyp,
    Verkauf.tAuftragAttributSprache.cWertVarchar,
    Verkauf.tAuftragAttributSprache.nWertInt,
    Verkauf.tAuftragAttributSprache.fWertDecimal,
    Verkauf.tAuftragAttributSprache.dWertDateTime
FROM dbo.tAttribut
LEFT OUTER JOIN dbo.tAttributSprache ON tAttribut.kAttribut = tAttributSprache.kAttribut
LEFT OUTER JOIN Verkauf.tAuftragAttribut ON tAttribut.kAttribut = Verkauf.tAuftragAttribut.kAttribut
    AND Verkauf.tAuftragAttribut.kAuftrag = @id
LEFT OUTER JOIN Verkauf.tAuftragAttributSprache ON Verkauf.tAuftragAttribut.kAuftragAttribut = Verkauf.tAuftragAttributSprache.kAuftragAttribut
JOIN tFeldTyp ON tAttribut.kFeldTyp = tFeldTyp.kFeldTyp
WHERE tAttribut.nIstFreifeld = 1
    AND tAttribut.nBezugstyp = 4
    AND tAttribut.nIstMehrsprachig = 0
ORDER BY tAttribut.cGruppeName, 
    tAttribut.nSortierung
";

      public AuftragEigeneFelderService() : base(GetAllQuery, GetQuery)
      {
      }
   }
}
