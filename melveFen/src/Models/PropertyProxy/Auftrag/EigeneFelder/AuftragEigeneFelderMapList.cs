/*
 * Loads the custom fields of sales orders, meaning attributes with nIstStandard 0, nBezugstyp 4
 * and nIstFreifeld 1, as rows of the attribute map list it derives from, together with the values
 * stored for one order. Both load paths, FindAll and fill, pick one of two SQL statements, append
 * the order-by text and bind @kAuftrag through pelriTix before calling fillListFromDB. The full
 * statement Sql, used for key 0 and by fill, yields a row per field and name language. The
 * per-order statement yields only single-language rows. Both shape their columns alike, rewriting
 * names with underscores and rendering values as text by data type.
 */
using System;
using System.Globalization;
using prireTec.classes.Models.Attribute;
using Attribut = prireTec.classes.Models.Attribute.ArtikelAttributeMapSpracheShop;
using prireTec;
using prireTec.classes.Interfaces;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec.classes.solsaTec;
using melveFen.Models.SpecialDocumentEditor.Data.Auftragsbestaetigung;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Models.PropertyProxy.Auftrag.EigeneFelder
{
    /// <summary>
    /// Rows are typed as ArtikelAttributeMapSpracheShop through the alias Attribut, which is the
    /// type argument of the base list.
    /// </summary>
    public class AuftragEigeneFelderMapList
        : AttributeMapSpracheShopList<Attribut>
    {

        #region Methods

        /// <summary>
        /// Builds the field list in stages: EigeneAttribute picks the custom fields, and
        /// EigeneAttributeSprache adds one row per name language, where a language missing from
        /// tSpracheUsed gets kSprache 0 and the label Einsprachig. Rows with kSprache above 0 take
        /// cName from the same field's standard-language row, so a field named in German (the
        /// standard) and English yields two rows, both carrying the German name. Without a
        /// standard-language name, cName stays NULL and the final WHERE drops the row, as it does
        /// for fields with no name row at all.
        /// </summary>
        private const string Sql = @"WITH 
EigeneAttribute AS 
    ( 
	   SELECT Attribut.kAttribut , 
			Attribut.nIstMehrsprachig , 
			Attribut.cGruppeName , 
			Attribut.kFeldTyp
	   FROM dbo.tAttribut AS Attribut
	   WHERE Attribut.nIstStandard = 0
		AND Attribut.nBezugstyp = 4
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
						 WHEN 0 THEN CAST( Verkauf.tAuftragAttributSprache.nWertInt AS NVARCHAR( MAX ))
						 WHEN 1 THEN REPLACE(CAST( Verkauf.tAuftragAttributSprache.fWertDecimal AS NVARCHAR( MAX )),'.',',')
						 WHEN 2 THEN CAST( Verkauf.tAuftragAttributSprache.cWertVarchar AS NVARCHAR( MAX ))
						 WHEN 3 THEN CONVERT( VARCHAR , Verkauf.tAuftragAttributSprache.dWertDateTime , 120 )
                         ELSE CAST( Verkauf.tAuftragAttributSprache.cWertVarchar AS NVARCHAR( MAX ))
                         END AS cValue , 
						 FeldTyp.nDatentyp ,
                         FeldTyp.kFeldTyp ,
					 	 Verkauf.tAuftragAttributSprache.nWertInt ,
					 	 Verkauf.tAuftragAttributSprache.fWertDecimal ,
					 	 Verkauf.tAuftragAttributSprache.cWertVarchar ,
					 	 Verkauf.tAuftragAttributSprache.dWertDateTime ,					
                         AlleAttribute.kAttribut , 
                         AlleAttribute.kSprache , 
                         AlleAttribute.Sort ,
					     Auftrag.kAuftrag
         FROM
              AlleAttribute
              LEFT JOIN Verkauf.tAuftragAttribut ON Verkauf.tAuftragAttribut.kAttribut = AlleAttribute.kAttribut
                                                                             AND AlleAttribute.kSprache = 0
																			 AND Verkauf.tAuftragAttribut.kAuftrag = @kAuftrag
		      LEFT JOIN Verkauf.tAuftragAttributSprache ON Verkauf.tAuftragAttribut.kAuftragAttribut = Verkauf.tAuftragAttributSprache.kAuftragAttribut and Verkauf.tAuftragAttributSprache.kSprache = 0
              LEFT JOIN dbo.tFeldTyp AS FeldTyp ON AlleAttribute.kFeldTyp = FeldTyp.kFeldTyp
			  LEFT JOIN Verkauf.tAuftrag AS Auftrag ON Auftrag.kAuftrag = @kAuftrag
    )

    SELECT DISTINCT 
				--
				-- tArtikelAttributSprache
				--
				AlleAttributeMitWerten.kAttribut , 
				AlleAttributeMitWerten.kSprache , 
				ISNULL(AlleAttributeMitWerten.kAuftrag, 0) AS kAuftrag,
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
        /// pk is passed on to the base list unchanged.
        /// </summary>
        public AuftragEigeneFelderMapList(int pk)
            : base(pk)
        {
        }


        /// <summary>
        /// Qualified with the CTE alias, so it only fits queries whose outer source is named
        /// AlleAttributeMitWerten; both statements here use that alias.
        /// </summary>
        public override string DefaultOrderBy
        {
            // Both statements expose cName after spaces were replaced by underscores, so the list
            // is ordered by that rewritten form.
            get { return "AlleAttributeMitWerten.cName "; }
        }


        /// <summary>
        /// Target table for the base list; the rows are read through the queries below, not from
        /// this table directly.
        /// </summary>
        public override string TableName
        {
            get
            {
                // Schema-qualified with Verkauf; this is the same table both statements read
                // stored values from, always with kSprache 0.
                return "[Verkauf].[tAuftragAttributSprache]";
            }
        }

        /// <summary>
        /// With kAuftrag 0, the full field list is loaded, where every field appears even without a
        /// stored value. Any other order uses the per-order query, which returns every field with
        /// that order's values, left empty where none is stored.
        /// </summary>
        public override void FindAll(int kAuftrag)
        {
            // Both branches below assign it, so the empty start value is never executed.
            var selekt = "";
            // Key 0 takes the full multi-language statement; with @kAuftrag bound to 0, its values
            // come only from rows stored under order key 0, if any exist.
            if (kAuftrag == 0)
            {
                // Sql ends with its WHERE clause and has no ORDER BY of its own, which is why the
                // order-by text can be appended directly after it.
                selekt = this.GetSql(0);

            }
            else
            {
                // Any nonzero key, negative ones included, takes the single-language per-order
                // statement.
                selekt = this.GetSqlForArtikel(0);
            }



            // The ORDER BY text is appended after the statement, so it must be valid against the
            // outer alias AlleAttributeMitWerten.
            this.fillListFromDB(string.Format(CultureInfo.InvariantCulture, "{0} {1}", selekt, this.OrderBySqlText), true, new pelriTix("@kAuftrag", kAuftrag)); ;
        }

        protected override void fill()
        {
            // The statement text comes through the virtual GetSql, so an override of GetSql also
            // changes what fill loads.
            var selekt = this.GetSql(0);
            // @kAuftrag must be bound even here, because Sql references it in the tAuftragAttribut
            // join and in the tAuftrag join.
            this.fillListFromDB(string.Format(CultureInfo.InvariantCulture, "{0} {1}", selekt, this.OrderBySqlText), true, new pelriTix("@kAuftrag", 0));

        }

        #endregion

        /// <summary>
        /// Ignores nAnzahl and always returns the per-order statement.
        /// </summary>
        protected override string GetSqlForArtikel(int nAnzahl = 0)
        {
            // Names are rewritten in both statements, so 'Liefer Termin' becomes 'Liefer_Termin'.
            // A group 'Lager / Versand' first becomes 'Lager_/_Versand' and then, after '/' is
            // removed, 'Lager__Versand'. Dates are rendered with CONVERT style 120, year-month-day
            // followed by the time of day. Every row reports kSprache 0, matching the only
            // language rows this statement reads.
            return SqlForAuftrag;
        }

        /// <summary>
        /// Inner joins on tAttributSprache and tFeldTyp drop fields that have no name row or no
        /// field type. The filter on AuftragEigenesFeld.kAuftrag sits in the left join, so fields
        /// without a stored value remain with empty values. The "OrFallback" columns
        /// repeat the raw values to fit the same shape as Sql, so the mapper reads both alike.
        /// Decimals are written with ',' as separator, for example 12.5 becomes "12,5".
        /// </summary>
        private const string SqlForAuftrag = @"SELECT *
FROM (
SELECT Attribut.kAttribut
,      0 AS kSprache
,      AuftragEigenesFeldSprache.nWertInt
,      AuftragEigenesFeldSprache.fWertDecimal
,      AuftragEigenesFeldSprache.cWertVarchar
,      AuftragEigenesFeldSprache.dWertDateTime
,      REPLACE( AttributSprache.cName , ' ' , '_' ) AS cName
,      REPLACE(REPLACE(Attribut.cGruppeName , ' ' , '_' ), '/', '')AS Gruppe

,      FeldTyp.nDatenTyp
,      FeldTyp.kFeldTyp
,      CASE FeldTyp.nDatentyp WHEN 0 THEN CAST( AuftragEigenesFeldSprache.nWertInt AS NVARCHAR( MAX ))
                              WHEN 1 THEN REPLACE(CAST( AuftragEigenesFeldSprache.fWertDecimal AS NVARCHAR( MAX )),'.',',')
                              WHEN 2 THEN CAST( AuftragEigenesFeldSprache.cWertVarchar AS NVARCHAR( MAX ))
                              WHEN 3 THEN CONVERT( VARCHAR , AuftragEigenesFeldSprache.dWertDateTime , 120 )
                                     ELSE CAST( AuftragEigenesFeldSprache.cWertVarchar AS NVARCHAR( MAX )) END AS cValueOrFallback
,      AuftragEigenesFeldSprache.cWertVarchar                                                                  AS cWertVarcharOrFallback
,      AuftragEigenesFeldSprache.nWertInt                                                                      AS nWertIntOrFallback
,      AuftragEigenesFeldSprache.fWertDecimal                                                                  AS fWertDecimalOrFallback
,      AuftragEigenesFeldSprache.dWertDateTime                                                                 AS dWertDateTimeOrFallback
FROM dbo.tAttribut AS Attribut
JOIN dbo.tAttributSprache AS AttributSprache ON AttributSprache.kAttribut = Attribut.kAttribut
JOIN dbo.tFeldTyp AS FeldTyp ON FeldTyp.kFeldTyp = Attribut.kFeldTyp
LEFT JOIN Verkauf.tAuftragAttribut AS AuftragEigenesFeld ON AuftragEigenesFeld.kAttribut = Attribut.kAttribut AND AttributSprache.kSprache = 0 AND AuftragEigenesFeld.kAuftrag = @kAuftrag
LEFT JOIN Verkauf.tAuftragAttributSprache AS AuftragEigenesFeldSprache ON AuftragEigenesFeld.kAuftragAttribut = AuftragEigenesFeldSprache.kAuftragAttribut AND AuftragEigenesFeldSprache.kSprache = 0
LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = AuftragEigenesFeld.kAuftrag
WHERE Attribut.nIstStandard = 0 AND Attribut.nBezugstyp = 4 AND Attribut.nIstFreifeld = 1
AND AttributSprache.kSprache = 0
) AS AlleAttributeMitWerten";

        /// <summary>
        /// Ignores nAnzahl and always returns the full field list.
        /// </summary>
        protected override string GetSql(int nAnzahl = 0)
        {
            // In Sql, stored values are joined only onto kSprache 0 rows of the bound order, so
            // rows with kSprache above 0 keep NULL values. The Fallback self-join matches the same
            // kAttribut and kSprache, so an OrFallback column takes a value from another row of
            // that same field and language when the row's own value is NULL. kAuftrag comes from
            // the join on tAuftrag, and ISNULL turns it into 0 when no order with that key exists.
            return Sql;
        }
    }
}
