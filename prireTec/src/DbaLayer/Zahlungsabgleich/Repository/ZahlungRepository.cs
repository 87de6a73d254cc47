/*
 * Builds the payment list's query from a fixed column list, a shared FROM part and a WHERE clause
 * assembled from the filter, then maps the rows to Zahlung objects. Count reuses the same FROM and
 * WHERE, so its number matches the list. Order, invoice, customer, matched transaction and
 * addresses come in through left joins, so a payment missing any of them still appears, with nulls
 * in those fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace prireTec.DbaLayer.Zahlungsabgleich.Repository
{
    /// <summary>
    /// Reads the payments (dbo.tZahlung) of the payment matching window's list, as its filter narrows them, newest first.
    /// </summary>
    public class ZahlungRepository
    {
        /// <summary>
        /// The customer is reached only through the order's kKunde, so a payment with an invoice
        /// but no order has no customer number. The address joins take only rows with nTyp 1.
        /// </summary>
        private const string Von = @"
                FROM dbo.tZahlung
                LEFT JOIN dbo.tZahlungsart ON tZahlungsart.kZahlungsart = tZahlung.kZahlungsart
                LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = tZahlung.kBenutzer
                LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tZahlung.kBestellung
                LEFT JOIN Rechnung.tRechnung ON tRechnung.kRechnung = tZahlung.kRechnung
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tAuftrag.kKunde
                LEFT JOIN dbo.tZahlungsabgleichUmsatz ON tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz = tZahlung.kZahlungsabgleichUmsatz
                LEFT JOIN Rechnung.tRechnungAdresse ON tRechnungAdresse.kRechnung = tRechnung.kRechnung AND tRechnungAdresse.nTyp = 1
                LEFT JOIN Verkauf.tAuftragAdresse ON tAuftragAdresse.kAuftrag = tAuftrag.kAuftrag AND tAuftragAdresse.nTyp = 1";

        public IEnumerable<Zahlung> FindAll(ZahlungFilter filter)
        {
            var parameter = new List<pelriTix>();
            // COALESCE prefers the invoice address field over the order address field, one column
            // at a time; with no invoice address but an order address that has a name, that name
            // is used. The address name is aliased cName2 because cName is the payment's own name.
            // Rows are sorted by date, then by key, both descending.
            DataTable tabelle = DB.getDataRows(@"SELECT tZahlung.kZahlung, tZahlungsart.cName AS cZahlungsart, tZahlung.cName, tZahlung.fBetrag, tZahlung.dDatum,
                    tBenutzer.cName AS cBenutzer, tAuftrag.cAuftragsNr, tRechnung.cRechnungsnr, tZahlungsabgleichUmsatz.cVerwendungszweck, tZahlung.cHinweis,
                    tZahlungsabgleichUmsatz.cTransaktionID, tZahlung.cExternalTransactionId, tKunde.cKundenNr,
                    COALESCE(tRechnungAdresse.cName, tAuftragAdresse.cName) AS cName2, COALESCE(tRechnungAdresse.cVorname, tAuftragAdresse.cVorname) AS cVorname,
                    COALESCE(tRechnungAdresse.cFirma, tAuftragAdresse.cFirma) AS cFirma, COALESCE(tRechnungAdresse.cStrasse, tAuftragAdresse.cStrasse) AS cStrasse,
                    COALESCE(tRechnungAdresse.cPLZ, tAuftragAdresse.cPLZ) AS cPLZ, COALESCE(tRechnungAdresse.cOrt, tAuftragAdresse.cOrt) AS cOrt,
                    tZahlung.cZuweisungsinfo, tZahlung.nZuweisungswertung, tZahlung.kBestellung, tZahlung.kRechnung"
                + Von + Where(filter, parameter) + " ORDER BY tZahlung.dDatum DESC, tZahlung.kZahlung DESC", parameter.ToArray());

            // Betrag falls back to 0 and Datum to null when the column is null. The keys and
            // Zuweisungswertung come from Zahl as nullable ints, so a payment without an order or
            // invoice gets null ids rather than 0.
            return tabelle.Rows.Cast<DataRow>().Select(row => new Zahlung
            {
                ZahlungsId = Convert.ToInt32(row["kZahlung"]),
                ZahlungsartName = Text(row, "cZahlungsart"),
                Name = Text(row, "cName"),
                Betrag = row.IsNull("fBetrag") ? 0m : Convert.ToDecimal(row["fBetrag"]),
                Datum = row.IsNull("dDatum") ? (DateTime?)null : Convert.ToDateTime(row["dDatum"]),
                BenutzerName = Text(row, "cBenutzer"),
                BestellNr = Text(row, "cAuftragsNr"),
                RechnungsNr = Text(row, "cRechnungsnr"),
                UmsatzVerwendungszweck = Text(row, "cVerwendungszweck"),
                Hinweis = Text(row, "cHinweis"),
                UmsatzTransaktionsid = Text(row, "cTransaktionID"),
                ExterneTransaktionsid = Text(row, "cExternalTransactionId"),
                KundenNr = Text(row, "cKundenNr"),
                RechnungsName = Text(row, "cName2"),
                RechnungsVorname = Text(row, "cVorname"),
                RechnungsFirma = Text(row, "cFirma"),
                RechnungsStrasse = Text(row, "cStrasse"),
                RechnungsPLZ = Text(row, "cPLZ"),
                RechnungsOrt = Text(row, "cOrt"),
                Zuweisungsinfo = Text(row, "cZuweisungsinfo"),
                Zuweisungswertung = Zahl(row, "nZuweisungswertung"),
                BestellungId = Zahl(row, "kBestellung"),
                RechnungId = Zahl(row, "kRechnung")
            }).ToList();
        }

        public int Count(ZahlungFilter filter)
        {
            var parameter = new List<pelriTix>();
            // Count needs all of Von, since Where can reference tAuftrag, tRechnung and
            // tZahlungsabgleichUmsatz.
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + Von + Where(filter, parameter), parameter.ToArray()));
        }

        /// <summary>The filter's criteria as a WHERE clause, its values as parameters.</summary>
        private static string Where(ZahlungFilter filter, List<pelriTix> parameter)
        {
            // Unlike the transaction list there is no base condition: with an empty filter the
            // list stays empty and no WHERE is emitted, so every payment is returned.
            var bedingungen = new List<string>();
            if (filter.Zeitraum?.Von != null)
            {
                bedingungen.Add("tZahlung.dDatum >= @dVon");
                parameter.Add(new pelriTix("@dVon", filter.Zeitraum.Von.Value));
            }
            if (filter.Zeitraum?.Bis != null)
            {
                bedingungen.Add("tZahlung.dDatum <= @dBis");
                parameter.Add(new pelriTix("@dBis", filter.Zeitraum.Bis.Value));
            }
            // Bounds left at their default extremes add no condition; both bounds are inclusive.
            if (filter.BetragVon > ZahlungFilter.BetragMinimum)
            {
                bedingungen.Add("tZahlung.fBetrag >= @fBetragVon");
                parameter.Add(new pelriTix("@fBetragVon", filter.BetragVon));
            }
            if (filter.BetragBis < ZahlungFilter.BetragMaximum)
            {
                bedingungen.Add("tZahlung.fBetrag <= @fBetragBis");
                parameter.Add(new pelriTix("@fBetragBis", filter.BetragBis));
            }
            // The choice is exclusive: zero counts as incoming, and any other value adds nothing.
            if (filter.EingangAusgang == ZahlungFilter.FilterEingangAusgang.Eingang)
            {
                bedingungen.Add("tZahlung.fBetrag >= 0");
            }
            else if (filter.EingangAusgang == ZahlungFilter.FilterEingangAusgang.Ausgang)
            {
                bedingungen.Add("tZahlung.fBetrag < 0");
            }
            if (!string.IsNullOrWhiteSpace(filter.AuftragsRechnungsnummer))
            {
                // One parameter matches either the order number or the invoice number, trimmed and
                // wrapped in %.
                bedingungen.Add("(tAuftrag.cAuftragsNr LIKE @cNummer OR tRechnung.cRechnungsnr LIKE @cNummer)");
                parameter.Add(new pelriTix("@cNummer", "%" + filter.AuftragsRechnungsnummer.Trim() + "%"));
            }
            if (!string.IsNullOrWhiteSpace(filter.TransaktionsId))
            {
                // Searches both the payment's external transaction id and the id of the matched
                // transaction.
                bedingungen.Add("(tZahlung.cExternalTransactionId LIKE @cTransaktion OR tZahlungsabgleichUmsatz.cTransaktionID LIKE @cTransaktion)");
                parameter.Add(new pelriTix("@cTransaktion", "%" + filter.TransaktionsId.Trim() + "%"));
            }
            return bedingungen.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", bedingungen);
        }

        /// <summary>
        /// Returns null for a missing column or a null value.
        /// </summary>
        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;

        /// <summary>
        /// Returns null rather than 0, so an unset key stays distinguishable from a 0.
        /// </summary>
        private static int? Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : (int?)null;
    }
}
