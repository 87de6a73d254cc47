/*
 * Post-update task that repairs OSS transaction data inside one database batch and reports the
 * orders it corrected. Run calls four SQL routines in a fixed order: it resets send timestamps on
 * selected transactions, clears two timestamps on a fixed group, collects orders whose invoice
 * date needs correcting, and flags replacement-order objects. The third routine leaves a session
 * temp table behind, which Run drops before writing the collected order numbers into an HTML
 * notice and into a text file in the framework's storage. The batch connection is shared by all
 * routines, so the temp table is still present when Run drops it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.IO;
using System.Linq;
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class HinweisOssVerfahren_1_5_46_4 : IPostVersionedUpdateTask
    {
        public int Sort => 0;
        public Version StartVersion => new Version(1, 5, 46, 4);
        
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            updateProgress.Titel = "Update OSS";

            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                using (var batch = dbConnection.BeginBatch())
                {
                    // The routines run in sequence on the same batch. The temp table #cte_Daten
                    // created by the third routine exists only within this connection's session.
                    Hinweis_Empzug_BereitsExportiert(batch);

                    Hinweis_Empzug_Auftraege(batch);
                    
                    var auftraege = Hinweis_Empzug_RechnungsdatumInVergangenheit(batch);
                    if (auftraege != null && auftraege.Any())
                    {
                        // #cte_Daten was created by Hinweis_Empzug_RechnungsdatumInVergangenheit
                        // in this session. Dropping it here ends its use once the rows have been
                        // read into auftraege.
                        batch.ExecuteNonQuery("   DROP TABLE #cte_Daten        ", commandTimeout: 7200);

                        // Builds one HTML line per order. For orders A1 and A2 the result is "<br
                        // />- A1<br />", a newline, "- A2<br />", and a closing "<br />".
                        var auftraegeListe = $"<br />{string.Join(Environment.NewLine, auftraege.Select(item => $"- {item.AuftragNr}<br />"))}<br />";
                        meldungsFramework.SetMessageHtml(UpdateResources.Hinweis_OSS_DatenKorrigiert_Titel, string.Format(UpdateResources.Hinweis_OSS_DatenKorrigiert, auftraegeListe));
                        // The client name comes from MandantUpdateMeldung. If that is null, string
                        // concatenation treats it as empty, so the file name becomes
                        // "OSS_Auftraege_RechnungsdatumInVergangenheit_Korrigiert_.txt".
                        var auftraegeListeFile = $"OSS_Auftraege_RechnungsdatumInVergangenheit_Korrigiert" + $"_" + meldungsFramework?.MandantUpdateMeldung?.Mandant + ".txt";
                        // The file starts with a header line, followed by one line per order in
                        // the form "kBestellung: 17; AuftragNr: A1".
                        var fileContent = $@"OSS_Auftraege_RechnungsdatumInVergangenheit{Environment.NewLine}{string.Join(Environment.NewLine, auftraege.Select(item => $"kBestellung: {item.AuftragId}; AuftragNr: {item.AuftragNr}"))}";
                        
                        // Disposing the writer flushes the text and closes the storage stream
                        // returned by the framework.
                        using (var streamWriter = new StreamWriter(meldungsFramework.GetStorageStream(auftraegeListeFile)))
                        {
                            streamWriter.Write(fileContent);
                        }
                    }

                    Hinweis_Ersatzauftrag(batch);

                    return;
                }
            }
        }

        /// <summary>
        /// Two statements. The first sets dtGesendet back to NULL for sent transactions when all of
        /// the following hold: the transaction is linked to a shipped order, that order has an
        /// invoice not in status 'IN Erstellung', the protocol type is not 'Komplett', and the
        /// error code is not one of the two excluded values. The last condition is a time window:
        /// the earliest run, ordered by dDurchfuehrung, must have a protocol end time within the
        /// past two weeks.
        /// </summary>
        private void Hinweis_Empzug_BereitsExportiert(IDatabaseConnection dbConnection)
        {
            dbConnection.ExecuteNonQuery(@"
UPDATE ods SET ods.dtGesendet = NULL FROM tODSTransaktion (nolock) ods
    INNER JOIN vODSTransaktion (nolock) ods2 ON ods2.kODSTransaktion = ods.kODSTransaktion
    INNER JOIN tBestellung (nolock) b ON b.kBestellung = ods2.kObjekt
    INNER JOIN tRechnung (nolock) r ON r.kBestellung = b.kBestellung AND r.cRechnungStatus != 'IN Erstellung'
WHERE ods.dtGesendet IS NOT NULL
    AND ods2.Protokollart != 'Komplett'
    AND ods2.CodErr NOT IN ('not export', 'inv at export')
	AND b.cStatus = 'Versandt'
    AND (SELECT TOP 1 tODSLaufProtokoll.dEnde FROM tODSLaufProtokoll WITH (NOLOCK) INNER JOIN tODSLauf WITH (NOLOCK) ON tODSLaufProtokoll.kODSLauf = tODSLauf.kODSLauf WHERE tODSLaufProtokoll.kODSTransaktion = ods.kODSTransaktion ORDER BY tODSLauf.dDurchfuehrung ASC) > DATEADD(WEEK, -2, GETDATE())
        ");
            // These statements touch only invoices whose cNachname is 'FODSTest'. They choose rows
            // by weekday through DATEPART(DW, ...), whose numbering depends on the server's
            // DATEFIRST setting.
            dbConnection.ExecuteNonQuery(@"
--Änderung OSS-Transaktion genau 1 Tag vor Beginn des Feiertags-/Wochenende-Check (abhängig vom Wochentag)
UPDATE ods SET dtGesendet = NULL FROM tODSTransaktion (nolock) ods JOIN vODSTransaktion vods ON vods.kODSTransaktion = ods.kODSTransaktion JOIN tRechnung r ON vods.kObjekt = r.kRechnung WHERE cNachname = 'FODSTest' AND ((Datepart(DW, dtGesendet) IN (2,3,4,5) AND vods.dtGesendet IN ( DATEADD(DAY,-5, CONVERT(DATE, GETDATE(), 120)), DATEADD(DAY,-4, CONVERT(DATE, GETDATE(), 120)) )) OR (Datepart(DW, GETDATE()) = 7 AND vods.dtGesendet > DATEADD(DAY,-3, CONVERT(DATE, GETDATE(), 120)) AND vods.dtGesendet < DATEADD(DAY,-1, CONVERT(DATE, GETDATE(), 120))))


--OSS-Transaktion wieder auf gestrigen Tag setzen
UPDATE ods SET dtGesendet = DATEADD(DAY,-1, CONVERT(DATE, GETDATE(), 120)) FROM tODSTransaktion (nolock) ods JOIN vODSTransaktion vods ON vods.kODSTransaktion = ods.kODSTransaktion JOIN tRechnung r ON vods.kObjekt = r.kRechnung WHERE cNachname = 'FODSTest' AND Datepart(DW, GETDATE()) = 2 AND vods.dtGesendet IN ( DATEADD(DW,-5, CONVERT(DATE, GETDATE(), 120)), DATEADD(DAY,-3, CONVERT(DATE, GETDATE(), 120)) )
        ");
        }
        
        /// <summary>
        /// Clears both dtGesendet and dtZuweisung, but only for transactions of object type 2 whose
        /// dtGesendet equals one exact timestamp. Rows with any other send time are left unchanged.
        /// </summary>
        private void Hinweis_Empzug_Auftraege(IDatabaseConnection dbConnection)
        {
            dbConnection.ExecuteNonQuery(@"
UPDATE ods
    SET ods.dtGesendet = NULL,
	    ods.dtZuweisung = NULL
FROM tODSTransaktion ods (nolock)
    INNER JOIN vODSTransaktion ods2 (nolock) ON ods2.kODSTransaktion = ods.kODSTransaktion
WHERE ods2.kObjektart = 2
    AND ods.dtGesendet = '2021-09-12 06:42:39.057'
            ");
        }

        /// <summary>
        /// One SQL batch whose last SELECT becomes the returned list. It first adds the setting row
        /// OSS_Auftraege_RechnungsdatumInVergangenheit only if no row of that name exists, so
        /// repeated runs do not duplicate it. It then fills the session temp table #cte_Daten,
        /// keyed by kBestellung, and returns Rechnungsdatum with the order id and number aliased as
        /// AuftragId and AuftragNr. The temp table is not dropped here; Run drops it afterwards on
        /// the same connection.
        /// </summary>
        private IList<KorrigierterAuftrag> Hinweis_Empzug_RechnungsdatumInVergangenheit(IDatabaseConnection dbConnection)
        {
            // How the rows are chosen. cte_OSSTransaktion keeps only the newest row per (kObjekt,
            // kODSTransaktion) by dtGesendet, and only for shipped orders, excluding
            // deregistration protocol types and object type 12. The final filter keeps a row only
            // if all of these hold: the setting value is less than the order's '_ossRechDatum'
            // attribute, the invoice status is 'Bestaetigt', kODSTransaktion is 10 or 13, and a
            // send ID is present. Test invoices and type-2 orders with TA/TI configuration items
            // are excluded. Grouping by order leaves one row per kBestellung, taking the highest
            // invoice number and date; the primary key depends on that.
            return dbConnection.Query<KorrigierterAuftrag>(@"
    INSERT INTO tEinstellungen (cName, cWert, cWertMoeglich, cKey, cModulId)
    SELECT
	    tEinstellungen.*
    FROM
    (
	    SELECT 'OSS_Auftraege_RechnungsdatumInVergangenheit' AS cName, '' AS cWert, 0 AS cWertMoeglich, 'Auftrag' AS cKey, 'al_oss' AS cModulId
    ) AS tEinstellungen
    WHERE NOT EXISTS
    (
	    SELECT *
	    FROM tEinstellungen
	    WHERE cName = 'OSS_Auftraege_RechnungsdatumInVergangenheit'
    )

    CREATE TABLE #cte_Daten
    (
	    kBestellung int PRIMARY KEY,
	    cBestellNr nvarchar(255),
	    Rechnungsnummer int,
        Rechnungsdatum Datetime
    )

    CREATE NONCLUSTERED INDEX cix_cte_Daten ON #cte_Daten (Rechnungsdatum)
    INCLUDE (cBestellNr,Rechnungsnummer);

    ;WITH cte_OSSTransaktion AS
    (
	    SELECT
		    vtr.cOSSVersandList,
		    vtr.cOSSVersandID,
		    vtr.kODSTransaktion,
		    vtr.kObjekt,
		    vtr.kObjektart,
		    vtr.Protokollart,
		    ROW_NUMBER() OVER (PARTITION BY vtr.kObjekt, vtr.kODSTransaktion ORDER BY vtr.dtGesendet DESC) _RowNr
	    FROM vODSTransaktion vtr
	    WHERE vtr.Protokollart NOT IN ('Abmeldung', 'AbmeldungAuftrag')
        AND vtr.kObjektart != 12
        AND vtr.kObjekt IN (SELECT kBestellung FROM tBestellung WHERE cStatus = 'Versandt')
    ),
    cte_Daten AS
    ( 
	    SELECT
		    ods.kODSTransaktion,
		    ods.kObjekt AS kRechnung,
		    ods.kObjektart,
		    ods.cOSSVersandID,
		    b.kBestellung,
            b.dVersandDatum AS dBestellungVersandt,
            b.cBestellNr,
            h.tWert AS versanddatum,
            e.cWert AS rechnungsdatumInVergangenheit,
		    r.cRechnungsNr,
		    r.dErstellt AS dRechnungErstellt
	    FROM cte_OSSTransaktion ods
		    JOIN tRechnung r ON ods.kObjekt = r.kRechnung
            INNER JOIN tBestellung b ON r.kBestellung = b.kBestellung
		    LEFT JOIN teinstellungen e ON e.cName = 'OSS_Auftraege_RechnungsdatumInVergangenheit'
            LEFT JOIN tbestellattribut h ON h.kbestellung = r.kbestellung AND h.cName = '_ossRechDatum'
	    WHERE ods._RowNr = 1
        AND b.cStatus = 'Versandt'
    )
    INSERT INTO #cte_Daten
    SELECT
	    a.kBestellung,
	    a.cBestellNr,
	    MAX(a.Rechnungsnummer) AS Rechnungsnummer,
        MAX(a.Rechnungsdatum) AS Rechnungsdatum
    FROM
    (
	    SELECT
		    cte_Daten1.kBestellung,
		    cte_Daten1.cBestellNr,
		    CAST(cte_Daten1.cRechnungsNr AS int) AS Rechnungsnummer,
            cte_Daten1.dRechnungErstellt AS Rechnungsdatum
	    FROM cte_Daten cte_Daten1
		    LEFT JOIN dbo.tRechnung r ON r.kRechnung = cte_Daten1.kRechnung
		    OUTER APPLY
		    (
			    SELECT sum(b.fWert) AS Betrag_MwSt
			    FROM dbo.tRechnungAdresse ra
				    JOIN dbo.tRechnungPosition p ON p.kRechnung = ra.kRechnung 
				    JOIN dbo.tWarenlagerEingang e ON e.kWarenlagerEingang = p.kWarenLagerEingang
				    JOIN dbo.tArtikelEigenschaft ae ON ae.kWarenlagerEingang = e.kWarenlagerEingang
				    JOIN dbo.tSteuersatz s ON s.kSteuersatz = p.kSteuersatz
				    CROSS APPLY (
					    SELECT SUM(fWertMit) AS fWert
					    FROM (
						    SELECT fWertMit, cName FROM tRechnungPosition rp WHERE rp.kRechnung = r.kRechnung
						    UNION ALL
						    SELECT fWertMit, cEmpfaenger AS cName FROM tRechnungsAdresseEmpfaenger rae WHERE rae.kRechnung = r.kRechnung
					    ) tRechnungswert 
				    ) AS rw (Betrag)
				    CROSS APPLY (SELECT rw.Betrag / (100 + s.fSteuersatz) * s.fSteuersatz) AS b(fWert)
			    WHERE ra.kRechnungAdresse = r.kRechnungAdresse
				    AND e.kOrigin = 0 --eingelagert
				    AND ae.cWert <> 0 -- MwSt.-Satz nicht 0
		    ) AS k (fMwStEingelagerteUmsaetze)
	    WHERE
		    --Rechnung wurde in der Vergangenheit erstellt
		    cte_Daten1.rechnungsdatumInVergangenheit < cte_Daten1.versanddatum
		    --OSS Transaktion bereits bestätigt
        AND r.cOSSStatus = 'Bestaetigt'
		    --Vorab OSS-Absenden kODSTransaktion 10 (Bestellung) oder Gesendet(gemeldet) kODSTransaktion 13 (Rechnung) aber weder Löschung am D-Verbindungs-Server kODSTransaktion 18 (Rechnung) noch am EU-Verbindungs-Server kODSTransaktion 9 (Bestellung), Schritt OSS-Versenden
		    AND cte_Daten1.kODSTransaktion IN(13,10) AND cte_Daten1.kODSTransaktion NOT IN (9,18)
		    AND cte_Daten1.cOSSVersandID IS NOT NULL
		    --Test-Rechnung 9999
		    AND (r.kRechnung <> '1' OR r.cRechnungsNr <> '9999')
		    --ATU/BOX-Nummer als Hinweis außerhalb des ArtNr-Mappings
		    AND NOT (
			    cte_Daten1.kObjektart = 2
				    AND EXISTS (
					    SELECT DISTINCT v.kKey AS kBestellung, v.FieldData1 AS cKonfiguration
					    FROM tWarenkorbPosEigenschaftWert w
						    INNER JOIN vWarenkorbPosEigenschaftWert v ON v.kWarenkorbPosEigenschaftWert = w.kWarenkorbPosEigenschaftWert
					    WHERE v.kKey = cte_Daten1.kBestellung
						    AND v.KeyName = 'Standard'
						    AND v.TableName = '#tempKonfigitem#'
						    AND ISNULL(v.cFrontendName, '') = ''
						    AND v.FieldData1 IN('TA','TI')
				    )
			    )
    ) AS a
    GROUP BY a.kBestellung, a.cBestellNr

    SELECT
        Rechnungsdatum,
	    kBestellung AS [AuftragId],
	    cBestellNr AS [AuftragNr]
    FROM #cte_Daten
            ");
        }
        
        /// <summary>
        /// Marks replacement orders. The table variable holds the newest row per (kObjekt,
        /// kODSTransaktion) by dtGesendet, excluding deregistration protocol types and object type
        /// 12. Two UPDATEs then set FieldValue3 to '1' on vOSSOrderObject rows of object type 2
        /// that have a send ID and whose FieldValue3 is NULL or '0'. The second inner query joins
        /// the order object on GenericObjId alone, but the outer join and WHERE clause still
        /// require the type and id to match.
        /// </summary>
        private void Hinweis_Ersatzauftrag(IDatabaseConnection dbConnection)
        {
            dbConnection.ExecuteNonQuery(@"
DECLARE @cte_OSSTransaktion TABLE
(
	cOSSVersandList nvarchar(255),
	cOSSVersandID nvarchar(255),
	kODSTransaktion int,
	kObjekt int,
	kObjektart int,
	Protokollart nvarchar(255),
	_RowNr int
)

insert into @cte_OSSTransaktion(cOSSVersandList ,cOSSVersandID ,kODSTransaktion ,kObjekt ,kObjektart ,Protokollart ,_RowNr)
SELECT
	vtr.cOSSVersandList,
	vtr.cOSSVersandID,
	vtr.kODSTransaktion,
	vtr.kObjekt,
	vtr.kObjektart,
	vtr.Protokollart,
    ROW_NUMBER() OVER (PARTITION BY vtr.kObjekt, vtr.kODSTransaktion ORDER BY vtr.dtGesendet DESC) _RowNr
FROM vODSTransaktion vtr
WHERE vtr.Protokollart NOT IN ('Abmeldung', 'AbmeldungAuftrag')
	AND vtr.kObjektart != 12

UPDATE oo
SET oo.FieldValue3 = '1'
FROM
(
	SELECT
		vtr.kODSTransaktion,
		vtr.kObjekt AS kRechnung,
		vtr.kObjektart,
		vtr.cOSSVersandID,
		oo.FieldValue3,
		b.kBestellung,
		r.cOSSStatus,
		b.cStatus,
		r.cRechnungsNr,
		r.dErstellt AS dRechnungErstellt
	FROM @cte_OSSTransaktion vtr
		JOIN vOSSOrderObject oo ON vtr.kObjektart = oo.GenericObjType AND vtr.kObjekt = oo.GenericObjId
		JOIN tRechnung r ON vtr.kObjekt = r.kRechnung
		JOIN tBestellung b ON r.kBestellung = b.kBestellung
	WHERE vtr._RowNr = 1
		AND vtr.cOSSVersandID IS NOT NULL
		AND vtr.kObjektart = 2
) AS a
	JOIN vOSSOrderObject oo ON oo.GenericObjType = a.kObjektart AND oo.GenericObjId = a.kRechnung
WHERE ISNULL(oo.FieldValue3, '0') = '0'
	AND ISNULL(oo.FieldValue3, '0') != a.cOSSVersandID
	AND oo.GenericObjType = a.kObjektart
	AND oo.GenericObjId = a.kRechnung

UPDATE oo
SET oo.FieldValue3 = '1'
FROM
(
	SELECT
		vtr.kODSTransaktion,
		vtr.kObjekt AS kRechnung,
		vtr.kObjektart,
		vtr.cOSSVersandID,
		oo.FieldValue3,
		b.kBestellung,
		r.cOSSStatus,
		r.cRechnungsNr,
		r.dErstellt AS dRechnungErstellt
	FROM @cte_OSSTransaktion vtr
		JOIN vOSSOrderObject oo ON vtr.kObjekt = oo.GenericObjId
		JOIN tRechnung r ON r.kRechnung = vtr.kObjekt
		JOIN tBestellung b ON r.kBestellung = b.kBestellung
	WHERE vtr.Protokollart NOT IN ('Abmeldung', 'AbmeldungAuftrag')
		AND vtr.kObjektart != 12
		AND vtr._RowNr = 1
		AND vtr.cOSSVersandID IS NOT NULL
		AND vtr.kObjektart = 2
) AS a
	JOIN vOSSOrderObject oo ON oo.GenericObjType = a.kObjektart AND oo.GenericObjId = a.kRechnung
WHERE ISNULL(oo.FieldValue3, '0') = '0'
	AND ISNULL(oo.FieldValue3, '0') != a.cOSSVersandID
	AND oo.GenericObjType = a.kObjektart
	AND oo.GenericObjId = a.kRechnung
						");
        }


        /// <summary>
        /// Row shape for the corrected-order query. The Column attributes name kBestellung and
        /// cBestellNr, while the query's SELECT returns those columns under the aliases AuftragId
        /// and AuftragNr.
        /// </summary>
        private class KorrigierterAuftrag
        {
            [Column("kBestellung")]
            public int AuftragId { get; set; }
            
            [Column("cBestellNr")]
            public string AuftragNr { get; set; }
        }
    }
}
