/*
 * Builds the SQL for the transaction list from one shared column list, one shared FROM part and a
 * WHERE clause built from the filter, and maps the result rows to Umsatz objects. FindAll and
 * Count run the same FROM and WHERE, so the count matches the rows the list shows. The lookups by
 * key or transaction id reuse the columns and the FROM part but set their own condition and skip
 * the filter's visibility rules. The FROM part computes each transaction's sum of assigned
 * payments, which both the mapping and the assignment status conditions read. Every method passes
 * its own fresh parameter list, which Where fills as it adds conditions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace prireTec.DbaLayer.Zahlungsabgleich.Repository
{
    /// <summary>
    /// Reads the transactions (dbo.tZahlungsabgleichUmsatz) of the payment matching window's list, as its filter narrows
    /// them, newest first, with their account's name and the sum of the payments assigned to them.
    /// </summary>
    public class UmsatzRepository
    {
        /// <summary>
        /// Ends with Zuweisungen.fSumme, which exists only once Von is appended, so Spalten is
        /// never used without Von.
        /// </summary>
        private const string Spalten = @"SELECT tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz, tZahlungsabgleichUmsatz.kZahlungsabgleichKonto, tZahlungsabgleichUmsatz.cTransaktionID,
                    tZahlungsabgleichUmsatz.dBuchungsdatum, tZahlungsabgleichUmsatz.fBetrag, tZahlungsabgleichUmsatz.cWaehrungISO, tZahlungsabgleichUmsatz.cName,
                    tZahlungsabgleichUmsatz.cKonto, tZahlungsabgleichUmsatz.cKontozusatz, tZahlungsabgleichUmsatz.cVerwendungszweck, tZahlungsabgleichUmsatz.cInternerKommentar,
                    tZahlungsabgleichUmsatz.dAbgleichszeitpunkt, tZahlungsabgleichUmsatz.kBenutzer, tZahlungsabgleichUmsatz.nSichtbar, tZahlungsabgleichUmsatz.nBuchungstyp,
                    tZahlungsabgleichUmsatz.cReferenzTransaktionID, tZahlungsabgleichUmsatz.nStatus, tZahlungsabgleichUmsatz.cStatusText, tZahlungsabgleichUmsatz.cReferenz,
                    tZahlungsabgleichUmsatz.cZusatzinformationen, tZahlungsabgleichKonto.cName AS cKontoName, Zuweisungen.fSumme";

        /// <summary>
        /// The OUTER APPLY sums tZahlung.fBetrag per transaction, and ISNULL turns an empty sum
        /// into 0. A transaction without payments therefore gets fSumme 0 rather than null, and the
        /// fSumme = 0 condition in Where matches it. The left join keeps transactions whose account
        /// row is missing, with a null account name.
        /// </summary>
        private const string Von = @"
                FROM dbo.tZahlungsabgleichUmsatz
                LEFT JOIN dbo.tZahlungsabgleichKonto ON tZahlungsabgleichKonto.kZahlungsabgleichKonto = tZahlungsabgleichUmsatz.kZahlungsabgleichKonto
                OUTER APPLY (SELECT ISNULL(SUM(tZahlung.fBetrag), 0) AS fSumme FROM dbo.tZahlung
                             WHERE tZahlung.kZahlungsabgleichUmsatz = tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz) AS Zuweisungen";

        public IEnumerable<Umsatz> FindAll(UmsatzFilter filter)
        {
            var parameter = new List<pelriTix>();
            // The key as second sort column orders transactions that share a booking date, newest
            // key first.
            return Lesen(Spalten + Von + Where(filter, parameter) + " ORDER BY tZahlungsabgleichUmsatz.dBuchungsdatum DESC, tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz DESC",
                parameter);
        }

        public int Count(UmsatzFilter filter)
        {
            var parameter = new List<pelriTix>();
            // Count omits Spalten but keeps Von, since the WHERE clause may reference
            // Zuweisungen.fSumme; COUNT(*) yields 0 when nothing matches.
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + Von + Where(filter, parameter), parameter.ToArray()));
        }

        /// <summary>The transaction with the key; null if there is none.</summary>
        public Umsatz FindById(int id)
        {
            // Bypasses Where, so hidden transactions (nSichtbar 0) are returned as well.
            return Lesen(Spalten + Von + " WHERE tZahlungsabgleichUmsatz.kZahlungsabgleichUmsatz = @kUmsatz",
                new List<pelriTix> { new pelriTix("@kUmsatz", id) }).FirstOrDefault();
        }

        /// <summary>The transactions of the account with the transaction id.</summary>
        public IEnumerable<Umsatz> FindByTransaktionId(int kontoId, string transaktionId)
        {
            // Uses an exact match on the transaction id, not LIKE, with no visibility condition;
            // the list is empty when nothing matches.
            return Lesen(Spalten + Von + " WHERE tZahlungsabgleichUmsatz.kZahlungsabgleichKonto = @kKonto AND tZahlungsabgleichUmsatz.cTransaktionID = @cTransaktionID",
                new List<pelriTix> { new pelriTix("@kKonto", kontoId), new pelriTix("@cTransaktionID", transaktionId) });
        }

        /// <summary>The transactions of the account that refer to the transaction id (refunds, fees, chargebacks).</summary>
        public IEnumerable<Umsatz> FindByReferenzTransaktionId(int kontoId, string transaktionId)
        {
            // Works like FindByTransaktionId but matches against cReferenzTransaktionID, so it
            // finds the rows whose reference points at the given id.
            return Lesen(Spalten + Von + " WHERE tZahlungsabgleichUmsatz.kZahlungsabgleichKonto = @kKonto AND tZahlungsabgleichUmsatz.cReferenzTransaktionID = @cTransaktionID",
                new List<pelriTix> { new pelriTix("@kKonto", kontoId), new pelriTix("@cTransaktionID", transaktionId) });
        }

        private static IEnumerable<Umsatz> Lesen(string sql, List<pelriTix> parameter)
        {
            DataTable tabelle = DB.getDataRows(sql, parameter.ToArray());
            // Mapped eagerly with ToList. The helpers below give null for missing text, 0 for
            // missing numbers and DateTime.MinValue for missing dates, so a null nBuchungstyp or
            // nStatus becomes the enum value 0.
            return tabelle.Rows.Cast<DataRow>().Select(row => new Umsatz
            {
                Id = Convert.ToInt32(row["kZahlungsabgleichUmsatz"]),
                ZahlungsabgleichKontoId = Zahl(row, "kZahlungsabgleichKonto"),
                TransaktionId = Text(row, "cTransaktionID"),
                Buchungsdatum = Datum(row, "dBuchungsdatum"),
                Betrag = Betrag(row, "fBetrag"),
                Waehrung = Text(row, "cWaehrungISO"),
                Name = Text(row, "cName"),
                Konto = Text(row, "cKonto"),
                Kontozusatz = Text(row, "cKontozusatz"),
                Verwendungszweck = Text(row, "cVerwendungszweck"),
                InternerKommentar = Text(row, "cInternerKommentar"),
                Abgleichszeitpunkt = Datum(row, "dAbgleichszeitpunkt"),
                kBenutzer = Zahl(row, "kBenutzer"),
                Sichtbar = Zahl(row, "nSichtbar") != 0,
                Buchungstyp = (ZahlungsabgleichUmsatzBuchungstyp)Zahl(row, "nBuchungstyp"),
                ReferenzTransaktionId = Text(row, "cReferenzTransaktionID"),
                Status = (ZahlungsabgleichUmsatzstatus)Zahl(row, "nStatus"),
                StatusText = Text(row, "cStatusText"),
                Referenz = Text(row, "cReferenz"),
                Zusatzinformationen = Text(row, "cZusatzinformationen"),
                ZahlungsabgleichKontoName = Text(row, "cKontoName"),
                SummeZahlungszuweisungen = Betrag(row, "fSumme")
            }).ToList();
        }

        /// <summary>The filter's criteria as a WHERE clause, its values as parameters.</summary>
        private static string Where(UmsatzFilter filter, List<pelriTix> parameter)
        {
            // Collects SQL fragments that are later joined by AND; Bedingung adds a fragment and
            // its parameter together, so the text and the parameters stay in step.
            var bedingungen = new List<string>();
            void Bedingung(string sql, string name, object wert)
            {
                bedingungen.Add(sql);
                parameter.Add(new pelriTix(name, wert));
            }

            // Exactly one visibility clause is added in every case, the default included, so the
            // returned WHERE is never empty. Only Ausgeblendet shows hidden rows; every other case
            // requires nSichtbar 1.
            switch (filter.Zuweisungsstatus)
            {
                case UmsatzFilter.FilterZuweisungsstatus.Ausgeblendet:
                    bedingungen.Add("tZahlungsabgleichUmsatz.nSichtbar = 0");
                    break;
                case UmsatzFilter.FilterZuweisungsstatus.NichtZugewiesen:
                    bedingungen.Add("tZahlungsabgleichUmsatz.nSichtbar = 1 AND Zuweisungen.fSumme = 0");
                    break;
                case UmsatzFilter.FilterZuweisungsstatus.TeilweiseZugewiesen:
                    // Absolute values make this work for negative amounts. For an amount of -100
                    // with an assigned sum of -40, 40 < 100 means partially assigned; a sum of
                    // -100 gives 100 >= 100, which is fully assigned in the case below; a sum of 0
                    // belongs to NichtZugewiesen.
                    bedingungen.Add("tZahlungsabgleichUmsatz.nSichtbar = 1 AND Zuweisungen.fSumme <> 0 AND ABS(Zuweisungen.fSumme) < ABS(tZahlungsabgleichUmsatz.fBetrag)");
                    break;
                case UmsatzFilter.FilterZuweisungsstatus.VollstaendigZugewiesen:
                    bedingungen.Add("tZahlungsabgleichUmsatz.nSichtbar = 1 AND Zuweisungen.fSumme <> 0 AND ABS(Zuweisungen.fSumme) >= ABS(tZahlungsabgleichUmsatz.fBetrag)");
                    break;
                case UmsatzFilter.FilterZuweisungsstatus.Schwebend:
                    // Pending maps to the status value Ausstehend, passed as a parameter rather
                    // than written into the SQL.
                    Bedingung("tZahlungsabgleichUmsatz.nSichtbar = 1 AND tZahlungsabgleichUmsatz.nStatus = @nSchwebend", "@nSchwebend", (int)ZahlungsabgleichUmsatzstatus.Ausstehend);
                    break;
                case UmsatzFilter.FilterZuweisungsstatus.FehlerhaftAbgebrochen:
                    bedingungen.Add("tZahlungsabgleichUmsatz.nSichtbar = 1 AND tZahlungsabgleichUmsatz.nStatus IN (@nFehlerhaft, @nAbgebrochen)");
                    parameter.Add(new pelriTix("@nFehlerhaft", (int)ZahlungsabgleichUmsatzstatus.Fehlerhaft));
                    parameter.Add(new pelriTix("@nAbgebrochen", (int)ZahlungsabgleichUmsatzstatus.Abgebrochen));
                    break;
                default:
                    bedingungen.Add("tZahlungsabgleichUmsatz.nSichtbar = 1");
                    break;
            }

            // Either filter can ask for incoming amounts, and zero counts as incoming. If one
            // filter asks for income and the other for outgoing, both conditions are added and no
            // row can satisfy them.
            if (filter.UmsatzTyp == UmsatzFilter.FilterUmsatzTyp.Einnahme || filter.BuchungsTyp == UmsatzFilter.FilterBuchungstyp.Eingang)
            {
                bedingungen.Add("tZahlungsabgleichUmsatz.fBetrag >= 0");
            }
            if (filter.UmsatzTyp == UmsatzFilter.FilterUmsatzTyp.Ausgage || filter.BuchungsTyp == UmsatzFilter.FilterBuchungstyp.Ausgang)
            {
                bedingungen.Add("tZahlungsabgleichUmsatz.fBetrag < 0");
            }
            // The filter's status enum is compared as its integer value with nStatus; Alle adds
            // nothing.
            if (filter.Status != UmsatzFilter.FilterStatus.Alle)
            {
                Bedingung("tZahlungsabgleichUmsatz.nStatus = @nStatus", "@nStatus", (int)filter.Status);
            }
            // The null-conditional lets a missing Zeitraum, or one without a start, add no
            // condition; both bounds are inclusive.
            if (filter.Zeitraum?.Von != null)
            {
                Bedingung("tZahlungsabgleichUmsatz.dBuchungsdatum >= @dVon", "@dVon", filter.Zeitraum.Von.Value);
            }
            if (filter.Zeitraum?.Bis != null)
            {
                Bedingung("tZahlungsabgleichUmsatz.dBuchungsdatum <= @dBis", "@dBis", filter.Zeitraum.Bis.Value);
            }
            // An amount bound left at its default extreme adds no condition, so only a narrowed
            // range filters; for example, BetragVon equal to BetragMinimum leaves the lower end
            // open.
            if (filter.BetragVon > UmsatzFilter.BetragMinimum)
            {
                Bedingung("tZahlungsabgleichUmsatz.fBetrag >= @fBetragVon", "@fBetragVon", filter.BetragVon);
            }
            if (filter.BetragBis < UmsatzFilter.BetragMaximum)
            {
                Bedingung("tZahlungsabgleichUmsatz.fBetrag <= @fBetragBis", "@fBetragBis", filter.BetragBis);
            }
            if (!string.IsNullOrWhiteSpace(filter.Zahlungssender))
            {
                // The search text is trimmed and wrapped in %, so ' Meier ' becomes '%Meier%', and
                // it is matched against either the payer's name or the account; the one parameter
                // serves both LIKEs.
                Bedingung("(tZahlungsabgleichUmsatz.cName LIKE @cSender OR tZahlungsabgleichUmsatz.cKonto LIKE @cSender)", "@cSender", "%" + filter.Zahlungssender.Trim() + "%");
            }
            if (!string.IsNullOrWhiteSpace(filter.TransaktionsId))
            {
                Bedingung("tZahlungsabgleichUmsatz.cTransaktionID LIKE @cTransaktion", "@cTransaktion", "%" + filter.TransaktionsId.Trim() + "%");
            }
            if (!string.IsNullOrWhiteSpace(filter.Verwendungszweck))
            {
                Bedingung("tZahlungsabgleichUmsatz.cVerwendungszweck LIKE @cZweck", "@cZweck", "%" + filter.Verwendungszweck.Trim() + "%");
            }
            // A missing account or an Id of 0 means all accounts.
            if (filter.Konto != null && filter.Konto.Id != 0)
            {
                Bedingung("tZahlungsabgleichUmsatz.kZahlungsabgleichKonto = @kKonto", "@kKonto", filter.Konto.Id);
            }
            return " WHERE " + string.Join(" AND ", bedingungen);
        }

        /// <summary>
        /// All four helpers first check Columns.Contains, so a row from a query that lacks the
        /// column maps to the default instead of throwing.
        /// </summary>
        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;

        private static int Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : 0;

        private static decimal Betrag(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDecimal(row[spalte]) : 0m;

        /// <summary>
        /// A missing date becomes DateTime.MinValue rather than null, and unlike in the outgoing
        /// log repository no DateTimeKind is set.
        /// </summary>
        private static DateTime Datum(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDateTime(row[spalte]) : DateTime.MinValue;
    }
}
