/*
 * Loads the customer free fields of reference type 3 as a list, either as bare definitions or
 * together with one customer's stored values. FindAll chooses the query text from the customer
 * key, while fill always uses the definition query. Both append the base class's OrderBySqlText
 * and pass the text, the flag true and the key under the name @kKunde to fillListFromDB. The
 * definition query spans all used languages. The customer query keeps only language-0 names and
 * joins that customer's values. Both expose their columns under the alias AlleAttributeMitWerten,
 * but the customer query has no kKunde or cLanguage column, so code reading those must expect them
 * to be absent after a non-zero FindAll.
 */
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using melveFen.Utilities;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Shop;
using System;

namespace melveFen.Models.PropertyProxy.Kunde.EigeneFelder {
    /// <summary>
    /// <para>Anbindung auf die Tabelle [tArtikelAttributSprache]</para>
    /// </summary>
    public class KundeEigeneFelderMapList: AttributeMapSpracheShopList<ArtikelAttributeMapSpracheShop> {

		#region constructors and destructors   
        /// <summary>
        /// Hands pk unchanged to the base list; this class adds no instance state of its own, so
        /// everything it changes lives in the two static query texts.
        /// </summary>
        public KundeEigeneFelderMapList( int pk ) : base( pk ) { }
		#endregion

		#region public and override methods

        /// <summary>
        /// The column is qualified with the alias that both query texts give their final row
        /// source. In Sql the outer query is SELECT DISTINCT, so SQL Server accepts an ORDER BY
        /// column there only if it appears in the select list; cName does, and replacing it with an
        /// unselected column would make the query fail.
        /// </summary>
        public override string DefaultOrderBy {

            get {

                // Both queries select cName with spaces already turned into underscores, so the
                // sort runs on the transformed name: "Kunden Nummer" sorts as "Kunden_Nummer". The
                // trailing space keeps the text separable if anything is appended after it.
                return "AlleAttributeMitWerten.cName ";
            }
        }

        public override string TableName {

            get {

                return "[tArtikelAttributSprache]";
            }
        }

        /// <summary>
        /// With kKunde 0 the full attribute list is loaded without values; any other key uses
        /// SqlForKunde, which returns every field with this customer's values, left empty where
        /// no value is stored for that customer.
        /// </summary>
        public override void FindAll( int kKunde ) {

            string Sql;

            if (kKunde == 0) {
                // Sql still joins on @kKunde, so with key 0 the value columns are filled only
                // where stored rows carry customer key 0. The kKunde output column becomes 0
                // through ISNULL when no tkunde row matches.
                Sql = GetSql();
            }
            else {
                // Every non-zero key takes this branch, negative keys included, and nAnzahl is
                // left at its default. Values come back as text in cValueOrFallback according to
                // nDatentyp. A decimal has its '.' replaced with ',', so 12.5 becomes "12,5". A
                // date uses CONVERT style 120, which gives yyyy-mm-dd hh:mi:ss.
                Sql = GetSqlForArtikel();
            }
            // Both query texts end in a complete SELECT, so the ORDER BY appended here applies to
            // the outer result; DefaultOrderBy must name a column of the alias
            // AlleAttributeMitWerten.
            fillListFromDB( string.Format( "{0} {1}", Sql, OrderBySqlText ), true, new pelriTix( "@kKunde", kKunde ) );
        }

        /// <summary>
        /// Builds the same text and binds the same key as FindAll(0), so the two paths return the
        /// same rows. A change to one should be matched in the other.
        /// </summary>
        protected override void fill() {

            // Called without an argument, so nAnzahl is 0 and GetSql takes its empty-string
            // branch.
            string Sql = GetSql();

            // The parameter is always bound even though the value is 0, because the query text
            // references @kKunde in its joins.
            fillListFromDB( string.Format( "{0} {1}", Sql, OrderBySqlText ), true, new pelriTix( "@kKunde", 0 ) );
        }

        /// <summary>
        /// The nAnzahl argument is ignored here; the customer query has no count placeholder.
        /// </summary>
        protected override string GetSqlForArtikel( int nAnzahl = 0 ) {

            // Every row of this query has kSprache 0. Its OrFallback columns are plain copies of
            // the customer's own values with no fallback row behind them, so a field without a
            // stored value yields NULL in all of them.
            return SqlForKunde;
        }

        /// <summary>
        /// Sql contains no {0} placeholder, so the formatted result is the same text for any
        /// nAnzahl.
        /// </summary>
        protected override string GetSql( int nAnzahl = 0 ) {

            // Both branches pass Sql through string.Format, which treats any brace as a format
            // item. A literal { or } added to Sql would have to be doubled, or the call would
            // throw a FormatException on every load.
            if (nAnzahl == 0) {
                // Passing "" rather than 0 means that a {0} placeholder, if one were added to Sql,
                // would disappear from the text instead of printing a zero.
                return string.Format( Sql, "" );
            }
            // For example, nAnzahl 5 substitutes the number wherever a {0} stands in the text.
            // Since Sql has no placeholder, the returned text matches the branch above.
            return string.Format( Sql, nAnzahl );
        }

        /// <summary>
        /// Loads every free field of reference type 3 that is not a standard attribute:
        /// multilingual ones once per used language with the standard-language name,
        /// single-language ones with the language label 'Einsprachig' and kSprache 0.
        /// </summary>
        private static readonly string Sql = @"
WITH 
EigeneAttribute AS 
    ( 
	   SELECT Attribut.kAttribut , 
			Attribut.nIstMehrsprachig , 
			Attribut.cGruppeName , 
			Attribut.kFeldTyp
	   FROM dbo.tAttribut AS Attribut
	   WHERE Attribut.nIstStandard = 0
		AND Attribut.nBezugstyp = 3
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
					   WHEN 0 THEN CAST( Kunde.tKundeEigenesFeld.nWertInt AS NVARCHAR( MAX ))
					   WHEN 1 THEN REPLACE(CAST( Kunde.tKundeEigenesFeld.fWertDecimal AS NVARCHAR( MAX )),'.',',')
					   WHEN 2 THEN CAST( Kunde.tKundeEigenesFeld.cWertVarchar AS NVARCHAR( MAX ))
					   WHEN 3 THEN CONVERT( VARCHAR , Kunde.tKundeEigenesFeld.dWertDateTime , 120 )
                         ELSE CAST( Kunde.tKundeEigenesFeld.cWertVarchar AS NVARCHAR( MAX ))
                         END AS cValue , 
					FeldTyp.nDatentyp ,
                         FeldTyp.kFeldTyp ,
					Kunde.tKundeEigenesFeld.nWertInt ,
					Kunde.tKundeEigenesFeld.fWertDecimal ,
					Kunde.tKundeEigenesFeld.cWertVarchar ,
					Kunde.tKundeEigenesFeld.dWertDateTime ,					
                         AlleAttribute.kAttribut , 
                         AlleAttribute.kSprache , 
                         AlleAttribute.Sort ,
					Kunde.kKunde
         FROM
              AlleAttribute
              LEFT JOIN Kunde.tKundeEigenesFeld ON Kunde.tKundeEigenesFeld.kAttribut = AlleAttribute.kAttribut
                                                                             AND AlleAttribute.kSprache = 0
												 AND Kunde.tKundeEigenesFeld.kKunde = @kKunde
              LEFT JOIN dbo.tFeldTyp AS FeldTyp ON AlleAttribute.kFeldTyp = FeldTyp.kFeldTyp
			  LEFT JOIN dbo.tkunde AS Kunde ON Kunde.kKunde = @kKunde
    )

    SELECT DISTINCT 
				--
				-- tArtikelAttributSprache
				--
				AlleAttributeMitWerten.kAttribut , 
				AlleAttributeMitWerten.kSprache , 
				ISNULL(AlleAttributeMitWerten.kKunde, 0) AS kKunde,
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
        /// Joins tAttributSprache with an inner join restricted to kSprache 0; the filter on
        /// KundeEigenesFeld.kKunde sits in the value LEFT JOIN, so fields without a value remain.
        /// </summary>
        private static readonly string SqlForKunde = @"
SELECT *
FROM (
SELECT Attribut.kAttribut
,      0 AS kSprache
,      KundeEigenesFeld.nWertInt
,      KundeEigenesFeld.fWertDecimal
,      KundeEigenesFeld.cWertVarchar
,      KundeEigenesFeld.dWertDateTime
,      REPLACE( AttributSprache.cName , ' ' , '_' ) AS cName
,      REPLACE(REPLACE(Attribut.cGruppeName , ' ' , '_' ), '/', '')AS Gruppe

,      FeldTyp.nDatenTyp
,      FeldTyp.kFeldTyp
,      CASE FeldTyp.nDatentyp WHEN 0 THEN CAST( KundeEigenesFeld.nWertInt AS NVARCHAR( MAX ))
                              WHEN 1 THEN REPLACE(CAST( KundeEigenesFeld.fWertDecimal AS NVARCHAR( MAX )),'.',',')
                              WHEN 2 THEN CAST( KundeEigenesFeld.cWertVarchar AS NVARCHAR( MAX ))
                              WHEN 3 THEN CONVERT( VARCHAR , KundeEigenesFeld.dWertDateTime , 120 )
                                     ELSE CAST( KundeEigenesFeld.cWertVarchar AS NVARCHAR( MAX )) END AS cValueOrFallback
,      KundeEigenesFeld.cWertVarchar                                                                  AS cWertVarcharOrFallback
,      KundeEigenesFeld.nWertInt                                                                      AS nWertIntOrFallback
,      KundeEigenesFeld.fWertDecimal                                                                  AS fWertDecimalOrFallback
,      KundeEigenesFeld.dWertDateTime                                                                 AS dWertDateTimeOrFallback
FROM dbo.tAttribut AS Attribut
JOIN dbo.tAttributSprache AS AttributSprache ON AttributSprache.kAttribut = Attribut.kAttribut
JOIN dbo.tFeldTyp AS FeldTyp ON FeldTyp.kFeldTyp = Attribut.kFeldTyp
LEFT JOIN Kunde.tKundeEigenesFeld AS KundeEigenesFeld ON KundeEigenesFeld.kAttribut = Attribut.kAttribut AND AttributSprache.kSprache = 0 AND KundeEigenesFeld.kKunde = @kKunde
LEFT JOIN dbo.tkunde ON tkunde.kKunde = KundeEigenesFeld.kKunde
WHERE Attribut.nIstStandard = 0 AND Attribut.nBezugstyp = 3 AND Attribut.nIstFreifeld = 1
AND AttributSprache.kSprache = 0
) AS AlleAttributeMitWerten";
        #endregion
    }
}
