/*
 * Loads company free-field attributes, together with one company's stored values, into a list of
 * ArtikelAttributeMapSpracheShop rows. FindAll picks one of two SQL texts by the company key and
 * runs it through the base class's fillListFromDB with the key bound as @kFirma; fill runs the
 * general query with key 0. The general query lists multilingual and single-language definitions
 * with display-ready values and fallback columns. The company query returns only single-language
 * definitions with that company's raw values.
 */
using System;
using prireTec;
using prireTec.classes.Models.Attribute;

namespace melveFen.Models.PropertyProxy.Firma.EigeneFelder
{
    public class FirmaEigeneFelderMapList : AttributeMapSpracheShopList<ArtikelAttributeMapSpracheShop>
    {
        private const string Sql = @"
WITH 
EigeneAttribute AS 
    ( 
	   SELECT Attribut.kAttribut , 
			Attribut.nIstMehrsprachig , 
			Attribut.cGruppeName , 
			Attribut.kFeldTyp
	   FROM dbo.tAttribut AS Attribut
	   WHERE Attribut.nIstStandard = 0
		AND Attribut.nBezugstyp = 5
		AND Attribut.nIstFreifeld = 1
    ) , 
EigeneAttributeSprache AS 
    ( 
	   SELECT EigeneAttribute.kAttribut , 
               AttributSprache.cName , 
               ISNULL( SpracheUsed.cNameDeu , 'Einsprachig' )AS cLanguage , 
               ISNULL( SpracheStandard.nStandard , 0 )AS nStandard , 
               ISNULL( SpracheUsed.kSprache , 0 )AS kSprache , 
               EigeneAttribute.kFeldTyp , 
               EigeneAttribute.cGruppeName
        FROM
              EigeneAttribute
              LEFT JOIN dbo.tAttributSprache AS AttributSprache ON EigeneAttribute.kAttribut = AttributSprache.kAttribut
              LEFT JOIN dbo.tSpracheUsed AS SpracheUsed ON SpracheUsed.kSprache = AttributSprache.kSprache
              LEFT JOIN dbo.tSpracheUsed AS SpracheStandard ON SpracheStandard.nStandard = 1
                                                           AND AttributSprache.kSprache = SpracheStandard.kSprache
    ) , 
EigeneAttributeMehrsprachig AS 
    ( 
	   SELECT *
         FROM EigeneAttributeSprache
         WHERE EigeneAttributeSprache.kSprache > 0 
    ) , 
EigeneAttributeEinsprachig AS 
    ( 
	   SELECT *
         FROM EigeneAttributeSprache
         WHERE EigeneAttributeSprache.kSprache = 0 
    ) , 
EigeneAttributeMitStandard AS 
    ( 
	   SELECT DISTINCT EigeneAttributeSpracheStandard.cName , 
                         EigeneAttributeMehrsprachig.cLanguage , 
                         EigeneAttributeMehrsprachig.kAttribut , 
                         EigeneAttributeMehrsprachig.kSprache , 
                         EigeneAttributeMehrsprachig.kFeldTyp , 
                         EigeneAttributeMehrsprachig.cGruppeName
         FROM
              EigeneAttributeMehrsprachig
              LEFT JOIN EigeneAttributeSprache AS EigeneAttributeSpracheStandard ON EigeneAttributeSpracheStandard.nStandard = 1
                                                                                AND EigeneAttributeSpracheStandard.kAttribut = EigeneAttributeMehrsprachig.kAttribut 
    ) , 
EigeneAttributeEinsprachigMitStandard AS 
    ( 
	   SELECT DISTINCT EigeneAttributeEinsprachig.cName , 
                         'Einsprachig' AS cLanguage , 
                         EigeneAttributeEinsprachig.kAttribut , 
                         EigeneAttributeEinsprachig.kSprache , 
                         EigeneAttributeEinsprachig.kFeldTyp , 
                         EigeneAttributeEinsprachig.cGruppeName
         FROM EigeneAttributeEinsprachig 
    ) , 
AlleAttribute AS 
    ( 	   
         SELECT EigeneAttributeMitStandard.cName , 
                EigeneAttributeMitStandard.cLanguage , 
                EigeneAttributeMitStandard.kAttribut , 
                EigeneAttributeMitStandard.kSprache , 
                EigeneAttributeMitStandard.kFeldTyp , 
                EigeneAttributeMitStandard.cGruppeName , 
                1 AS Sort
         FROM EigeneAttributeMitStandard
         UNION ALL
         SELECT EigeneAttributeEinsprachigMitStandard.cName , 
                EigeneAttributeEinsprachigMitStandard.cLanguage , 
                EigeneAttributeEinsprachigMitStandard.kAttribut , 
                EigeneAttributeEinsprachigMitStandard.kSprache , 
                EigeneAttributeEinsprachigMitStandard.kFeldTyp , 
                EigeneAttributeEinsprachigMitStandard.cGruppeName , 
                2 AS Sort
         FROM EigeneAttributeEinsprachigMitStandard 
    ) , 
AlleAttributeMitWerten AS 
    ( 
	   SELECT DISTINCT REPLACE( AlleAttribute.cName , ' ' , '_' )AS cName , 
                         AlleAttribute.cLanguage , 
                         REPLACE(REPLACE(AlleAttribute.cGruppeName, ' ', '_'), '/', '') AS Gruppe,
                         CASE FeldTyp.nDatentyp 
					   WHEN 0 THEN CAST( Firma.tFirmaEigenesFeld.nWertInt AS NVARCHAR( MAX ))
					   WHEN 1 THEN REPLACE(CAST( Firma.tFirmaEigenesFeld.fWertDecimal AS NVARCHAR( MAX )),'.',',')
					   WHEN 2 THEN CAST( Firma.tFirmaEigenesFeld.cWertVarchar AS NVARCHAR( MAX ))
					   WHEN 3 THEN CONVERT( VARCHAR , Firma.tFirmaEigenesFeld.dWertDateTime , 120 )
                         ELSE CAST( Firma.tFirmaEigenesFeld.cWertVarchar AS NVARCHAR( MAX ))
                         END AS cValue , 
					FeldTyp.nDatentyp ,
                         FeldTyp.kFeldTyp ,
					Firma.tFirmaEigenesFeld.nWertInt ,
					Firma.tFirmaEigenesFeld.fWertDecimal ,
					Firma.tFirmaEigenesFeld.cWertVarchar ,
					Firma.tFirmaEigenesFeld.dWertDateTime ,					
                         AlleAttribute.kAttribut , 
                         AlleAttribute.kSprache , 
                         AlleAttribute.Sort ,
					Firma.kFirma
         FROM
              AlleAttribute
              LEFT JOIN Firma.tFirmaEigenesFeld ON Firma.tFirmaEigenesFeld.kAttribut = AlleAttribute.kAttribut
                                                                             AND AlleAttribute.kSprache = 0
																			 AND Firma.tFirmaEigenesFeld.kFirma = @kFirma
              LEFT JOIN dbo.tFeldTyp AS FeldTyp ON AlleAttribute.kFeldTyp = FeldTyp.kFeldTyp
			  LEFT JOIN dbo.tFirma AS Firma ON Firma.kFirma = @kFirma
    )

    SELECT DISTINCT 
				--
				-- tArtikelAttributSprache
				--
				AlleAttributeMitWerten.kAttribut , 
				AlleAttributeMitWerten.kSprache , 
				ISNULL(AlleAttributeMitWerten.kFirma, 0) AS kFirma,
				AlleAttributeMitWerten.nWertInt ,
				AlleAttributeMitWerten.fWertDecimal ,
				AlleAttributeMitWerten.cWertVarchar ,
				AlleAttributeMitWerten.dWertDateTime ,
				--
				-- overfill Member
				--
				AlleAttributeMitWerten.cName, --Name des Attributs in Standardsprache
                    AlleAttributeMitWerten.cLanguage , -- Name der Sprache des Attribut Wertes
                    AlleAttributeMitWerten.Gruppe , 
                    ISNULL( AlleAttributeMitWerten.cValue , Fallback.cValue )AS cValueOrFallback , --Wert als String mit Fallback, unabhängig vom Feldtyp                                        
				AlleAttributeMitWerten.nDatentyp AS nDatenTyp ,
                    AlleAttributeMitWerten.kFeldTyp ,
				ISNULL( AlleAttributeMitWerten.cWertVarchar , Fallback.cWertVarchar ) AS cWertVarcharOrFallback , 
				ISNULL( AlleAttributeMitWerten.nWertInt , Fallback.nWertInt ) AS nWertIntOrFallback , 
				ISNULL( AlleAttributeMitWerten.fWertDecimal , Fallback.fWertDecimal ) AS fWertDecimalOrFallback , 
				ISNULL( AlleAttributeMitWerten.dWertDateTime , Fallback.dWertDateTime ) AS dWertDateTimeOrFallback 
				
    FROM
         AlleAttributeMitWerten
         LEFT JOIN AlleAttributeMitWerten AS Fallback ON AlleAttributeMitWerten.kAttribut = Fallback.kAttribut
                                                     AND AlleAttributeMitWerten.kSprache = Fallback.kSprache
    WHERE NOT AlleAttributeMitWerten.cName IS NULL";

        /// <summary>
        /// Company query: it keeps only attributes that have a name row with kSprache 0 and a
        /// kFeldTyp present in tFeldTyp, since both joins are inner. Its OrFallback columns are the
        /// company's raw values with no fallback, and it returns no kFirma or cLanguage column. As
        /// in the general query, cValueOrFallback is text chosen by nDatenTyp: 0 integer, 1 decimal
        /// with every '.' replaced by ',', 2 varchar, 3 date in style 120 (yyyy-mm-dd hh:mi:ss),
        /// anything else varchar. The outer alias AlleAttributeMitWerten matches the general
        /// query's row source.
        /// </summary>
        private const string SqlForFirma = @"
SELECT *
FROM (
SELECT Attribut.kAttribut
,      0 AS kSprache
,      FirmaEigenesFeld.nWertInt
,      FirmaEigenesFeld.fWertDecimal
,      FirmaEigenesFeld.cWertVarchar
,      FirmaEigenesFeld.dWertDateTime
,      REPLACE( AttributSprache.cName , ' ' , '_' ) AS cName
,      REPLACE(REPLACE(Attribut.cGruppeName , ' ' , '_' ), '/', '')AS Gruppe

,      FeldTyp.nDatenTyp
,      FeldTyp.kFeldTyp
,      CASE FeldTyp.nDatentyp WHEN 0 THEN CAST( FirmaEigenesFeld.nWertInt AS NVARCHAR( MAX ))
                              WHEN 1 THEN REPLACE(CAST( FirmaEigenesFeld.fWertDecimal AS NVARCHAR( MAX )),'.',',')
                              WHEN 2 THEN CAST( FirmaEigenesFeld.cWertVarchar AS NVARCHAR( MAX ))
                              WHEN 3 THEN CONVERT( VARCHAR , FirmaEigenesFeld.dWertDateTime , 120 )
                                     ELSE CAST( FirmaEigenesFeld.cWertVarchar AS NVARCHAR( MAX )) END AS cValueOrFallback
,      FirmaEigenesFeld.cWertVarchar                                                                  AS cWertVarcharOrFallback
,      FirmaEigenesFeld.nWertInt                                                                      AS nWertIntOrFallback
,      FirmaEigenesFeld.fWertDecimal                                                                  AS fWertDecimalOrFallback
,      FirmaEigenesFeld.dWertDateTime                                                                 AS dWertDateTimeOrFallback
FROM dbo.tAttribut AS Attribut
JOIN dbo.tAttributSprache AS AttributSprache ON AttributSprache.kAttribut = Attribut.kAttribut
JOIN dbo.tFeldTyp AS FeldTyp ON FeldTyp.kFeldTyp = Attribut.kFeldTyp
LEFT JOIN Firma.tFirmaEigenesFeld AS FirmaEigenesFeld ON FirmaEigenesFeld.kAttribut = Attribut.kAttribut AND AttributSprache.kSprache = 0 AND FirmaEigenesFeld.kFirma = @kFirma
LEFT JOIN dbo.tFirma ON tFirma.kFirma = FirmaEigenesFeld.kFirma
WHERE Attribut.nIstStandard = 0 AND Attribut.nBezugstyp = 5 AND Attribut.nIstFreifeld = 1
AND AttributSprache.kSprache = 0
) AS AlleAttributeMitWerten";
        /// <summary>
        /// The key is passed on unchanged to the base list; the default FirmaEigeneFelderGruppe
        /// constructor uses 0.
        /// </summary>
        public FirmaEigeneFelderMapList(int pk) : base(pk)
        {
        }

        /// <summary>
        /// Names the alias AlleAttributeMitWerten, which both queries expose as their outer row
        /// source, so the same ordering column resolves in either.
        /// </summary>
        public override string DefaultOrderBy => "AlleAttributeMitWerten.cName ";
        public override string TableName => "[tArtikelAttributSprache]";

        /// <summary>
        /// kFirma 0 selects the general query, which covers all field definitions. Any other key
        /// selects the query with that company's values, left empty where none is stored.
        /// </summary>
        public override void FindAll(int kFirma)
        {
            string _sql;
            // Key 0 also lists multilingual definitions, while any other key lists only
            // single-language ones.
            if (kFirma == 0)
            {
            _sql = GetSql();}else
            {
                // GetSqlForArtikel is overridden below to return the company query.
                _sql = GetSqlForArtikel();
            }
            // Both SQL texts read the key only through @kFirma, and the order clause is appended
            // after the complete statement.
            fillListFromDB($@"{_sql} {OrderBySqlText}", true,
                new pelriTix("@kFirma", kFirma));
        }

        protected override void fill()
        {
            // Binds @kFirma to 0, so this loads the same rows as FindAll(0).
            var _sql = GetSql();
            fillListFromDB($@"{_sql} {OrderBySqlText}", true,
                new pelriTix("@kFirma", 0));
        }

        protected override string GetSqlForArtikel(int nAnzahl = 0)
        {
            // nAnzahl is ignored; the same company query comes back for any count.
            return SqlForFirma;
        }

        protected override string GetSql(int nAnzahl = 0)
        {
            // Likewise ignores nAnzahl.
            return Sql;
        }
    }
}
