/*
 * Supplies the two SQL queries that the base EigeneFelderService is constructed with. One lists
 * the qualifying customer attributes with group and name. The other also returns each attribute's
 * data type and the stored value columns for one customer, passed as @id.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.AttributeMaps;

namespace melveFen.Models.PropertyProxy.Kunde.EigeneFelder
{
    public class KundeEigeneFelderService : EigeneFelderService
    {
        private const string GetAllQuery = @"
SELECT tAttribut.kAttribut,
    tAttribut.cGruppeName,
    tAttributSprache.cName
FROM dbo.tAttribut
LEFT OUTER JOIN  dbo.tAttributSprache ON tAttribut.kAttribut = tAttributSprache.kAttribut
WHERE tAttribut.nIstFreifeld = 1 
    AND tAttribut.nBezugstyp = 3
    AND tAttribut.nIstMehrsprachig = 0
ORDER by tAttribut.cGruppeName,
    tAttribut.nSortierung
";
        private const string GetQuery = @"
SELECT tAttribut.kAttribut,
    tAttribut.cGruppeName,
    tAttributSprache.cName,
    tFeldTyp.nDatenTyp,
    Kunde.tKundeEigenesFeld.cWertVarchar,
    Kunde.tKundeEigenesFeld.nWertInt,
    Kunde.tKundeEigenesFeld.fWertDecimal,
    Kunde.tKundeEigenesFeld.dWertDateTime
FROM dbo.tAttribut
LEFT OUTER JOIN dbo.tAttributSprache ON tAttribut.kAttribut = tAttributSprache.kAttribut
LEFT OUTER JOIN Kunde.tKundeEigenesFeld ON tAttribut.kAttribut = Kunde.tKundeEigenesFeld.kAttribut
    AND Kunde.tKundeEigenesFeld.kKunde = @id
JOIN tFeldTyp ON tAttribut.kFeldTyp = tFeldTyp.kFeldTyp
WHERE tAttribut.nIstFreifeld = 1
    AND tAttribut.nBezugstyp = 3
    AND tAttribut.nIstMehrsprachig = 0
ORDER BY tAttribut.cGruppeName, 
    tAttribut.nSortierung
";

        public KundeEigeneFelderService(): base(GetAllQuery, GetQuery)
        {

        }
    }
}
