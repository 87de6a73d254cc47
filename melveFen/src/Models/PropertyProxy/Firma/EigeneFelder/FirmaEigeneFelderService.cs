/*
 * Supplies the base EigeneFelderService with two SQL texts for single-language company free fields
 * with nBezugstyp 5, both ordered by group name and then nSortierung.
 */
using CYLATRO.Framework.Core.Attributes;
using prireTec.classes.AttributeMaps;

namespace melveFen.Models.PropertyProxy.Firma.EigeneFelder
{
    public class FirmaEigeneFelderService : EigeneFelderService
    {
        /// <summary>
        /// Lists the definitions only, without any values.
        /// </summary>
        private const string GetAllQuery = @"
SELECT tAttribut.kAttribut,
    tAttribut.cGruppeName,
    tAttributSprache.cName
FROM dbo.tAttribut
LEFT OUTER JOIN  dbo.tAttributSprache ON tAttribut.kAttribut = tAttributSprache.kAttribut
WHERE tAttribut.nIstFreifeld = 1 
    AND tAttribut.nBezugstyp = 5
    AND tAttribut.nIstMehrsprachig = 0
ORDER by tAttribut.cGruppeName,
    tAttribut.nSortierung
";
        private const string GetQuery = @"
SELECT tAttribut.kAttribut,
    tAttribut.cGruppeName,
    tAttributSprache.cName,
    tFeldTyp.nDatenTyp,
    Firma.tFirmaEigenesFeld.cWertVarchar,
    Firma.tFirmaEigenesFeld.nWertInt,
    Firma.tFirmaEigenesFeld.fWertDecimal,
    Firma.tFirmaEigenesFeld.dWertDateTime
FROM dbo.tAttribut
LEFT OUTER JOIN dbo.tAttributSprache ON tAttribut.kAttribut = tAttributSprache.kAttribut
LEFT OUTER JOIN Firma.tFirmaEigenesFeld ON tAttribut.kAttribut = Firma.tFirmaEigenesFeld.kAttribut
    AND Firma.tFirmaEigenesFeld.kFirma = @id
JOIN tFeldTyp ON tAttribut.kFeldTyp = tFeldTyp.kFeldTyp
WHERE tAttribut.nIstFreifeld = 1
    AND tAttribut.nBezugstyp = 5
    AND tAttribut.nIstMehrsprachig = 0
ORDER BY tAttribut.cGruppeName, 
    tAttribut.nSortierung
";
        public FirmaEigeneFelderService() : base(GetAllQuery, GetQuery)
        {
        }
    }
}
