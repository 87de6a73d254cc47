/*
 * Builds read-only SEPA direct-debit views of invoices with one query. For each requested invoice
 * key it reads the number, company, currency and the gross total minus all payments. Bank details
 * come from the order's payment info when that has an IBAN, otherwise from the customer's first
 * account record with an IBAN. The customer number and creation date serve as mandate reference
 * and date. Keys without an invoice row yield no entry, and the query sets no order for the
 * results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.DatabaseType;

namespace prireTec.classes.virtualDBClasses.SEPA
{
    /// <summary>
    /// Liest Rechnungen für den SEPA-Lastschrifteinzug: die Bankverbindung aus der Zahlungsinfo ihres Auftrags
    /// (Verkauf.tAuftragZahlungsinfo), sonst aus der des Kunden (tkontodaten). Keine Datei nennt eine Mandatstabelle: das
    /// Mandat ist das des Kunden (Referenz: seine Kundennummer, erteilt mit seiner Anlage), so dass eine Folgelastschrift
    /// das Mandat der ersten trägt.
    /// </summary>
    public class RechnungProxy : IRechnungProxy
    {
        /// <summary>
        /// All properties are set only through the object initializer in FindByRechnungen, so
        /// callers cannot change them.
        /// </summary>
        public int kRechnung { get; private set; }

        public string cRechnungsnr { get; private set; }

        public int kFirma { get; private set; }

        public string cWaehrung { get; private set; }

        public decimal fOffen { get; private set; }

        public string cKontoInhaber { get; private set; }

        public string cIBAN { get; private set; }

        public string cBIC { get; private set; }

        public string cMandatsreferenz { get; private set; }

        public DateTime dMandatsdatum { get; private set; }

        /// <summary>Die Rechnungen mit diesen Schlüsseln (die es gibt).</summary>
        public static List<IRechnungProxy> FindByRechnungen(IEnumerable<int> kRechnungen)
        {
            // Duplicate keys are removed and each key gets its own parameter, e.g. keys 5, 7, 5
            // give @k0 = 5 and @k1 = 7. An empty input returns an empty list without querying the
            // database, so the IN list is never built empty.
            var parameter = kRechnungen.Distinct().Select((k, i) => new pelriTix("@k" + i, k)).ToArray();
            if (parameter.Length == 0)
                return new List<IRechnungProxy>();

            // The IBAN decides the source for all three bank fields together. If the order's IBAN
            // is null or empty, the BIC and holder also come from the customer account, so the
            // fields never mix sources. With several orders per invoice, the lowest kAuftrag wins.
            // Example: a gross total of 119.00 with payments of 50.00 and 19.00 gives fOffen
            // 50.00.
            DataTable tabelle = DB.getDataRows(@"SELECT tRechnung.kRechnung, tRechnung.cRechnungsnr, tRechnung.kFirma, tRechnung.cWaehrung,
                    ISNULL(tRechnungEckdaten.fVkBruttoGesamt, 0) - ISNULL((SELECT SUM(tZahlung.fBetrag) FROM dbo.tZahlung WHERE tZahlung.kRechnung = tRechnung.kRechnung), 0) AS fOffen,
                    COALESCE(NULLIF(Zahlungsinfo.cIBAN, ''), Konto.cIBAN) AS cIBAN,
                    CASE WHEN NULLIF(Zahlungsinfo.cIBAN, '') IS NULL THEN Konto.cBIC ELSE Zahlungsinfo.cBIC END AS cBIC,
                    CASE WHEN NULLIF(Zahlungsinfo.cIBAN, '') IS NULL THEN Konto.cInhaber ELSE Zahlungsinfo.cKontoInhaber END AS cKontoInhaber,
                    tKunde.cKundenNr, tKunde.dErstellt
                FROM Rechnung.tRechnung
                LEFT JOIN Rechnung.tRechnungEckdaten ON tRechnungEckdaten.kRechnung = tRechnung.kRechnung
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tRechnung.kKunde
                OUTER APPLY (SELECT TOP 1 tAuftragZahlungsinfo.cIBAN, tAuftragZahlungsinfo.cBIC, tAuftragZahlungsinfo.cKontoInhaber
                    FROM Verkauf.tAuftragRechnung
                    JOIN Verkauf.tAuftragZahlungsinfo ON tAuftragZahlungsinfo.kAuftrag = tAuftragRechnung.kAuftrag
                    WHERE tAuftragRechnung.kRechnung = tRechnung.kRechnung ORDER BY tAuftragRechnung.kAuftrag) AS Zahlungsinfo
                OUTER APPLY (SELECT TOP 1 tkontodaten.cIBAN, tkontodaten.cBIC, tkontodaten.cInhaber
                    FROM dbo.tkontodaten WHERE tkontodaten.kKunde = tRechnung.kKunde AND ISNULL(tkontodaten.cIBAN, '') <> '' ORDER BY tkontodaten.kKontoDaten) AS Konto
                WHERE tRechnung.kRechnung IN (" + parameter.GetParameterNamesCommaSeparated() + ")", parameter);

            return tabelle.Rows.Cast<DataRow>().Select(row => (IRechnungProxy)new RechnungProxy
            {
                kRechnung = Convert.ToInt32(row["kRechnung"]),
                cRechnungsnr = Text(row, "cRechnungsnr"),
                kFirma = row.IsNull("kFirma") ? 0 : Convert.ToInt32(row["kFirma"]),
                cWaehrung = Text(row, "cWaehrung"),
                fOffen = row.IsNull("fOffen") ? 0m : Convert.ToDecimal(row["fOffen"]),
                cKontoInhaber = Text(row, "cKontoInhaber"),
                cIBAN = Text(row, "cIBAN"),
                cBIC = Text(row, "cBIC"),
                cMandatsreferenz = Text(row, "cKundenNr"),
                dMandatsdatum = row.IsNull("dErstellt") ? DateTime.MinValue : Convert.ToDateTime(row["dErstellt"]),
            }).ToList();
        }

        /// <summary>
        /// Returns null both for a missing column and for a database NULL, so callers get null
        /// rather than an empty string.
        /// </summary>
        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;
    }
}
