/*
 * Reads the outgoing payment log entries oldest first. They are joined with the customer, the
 * credit note and two aliases of the user table, so the creator and the booker are looked up
 * separately, and mapped to ZahlungsausgangLogeintrag objects. FindAll and Count share the FROM
 * part and the WHERE clause built from the filter. Every WHERE contains a severity threshold, and
 * further LIKE or equality conditions are added only for filled filter fields. Dates are returned
 * labelled as UTC.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace prireTec.DbaLayer.Zahlungsabgleich.Repository
{
    /// <summary>
    /// Reads the outgoing payment log's entries (dbo.tZahlungsausgangLogeintrag) of the log viewer, in the order they were
    /// written, with the customer's and the credit note's number and the names of the users who created and booked the
    /// payment, as its filter narrows them.
    /// </summary>
    public class ZahlungsausgangLogeintragRepository
    {
        /// <summary>
        /// Two aliases of dbo.tBenutzer are needed because an entry points to two users; the left
        /// joins keep entries whose customer, credit note or users are missing.
        /// </summary>
        private const string Von = @" FROM dbo.tZahlungsausgangLogeintrag
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tZahlungsausgangLogeintrag.kKunde
                LEFT JOIN dbo.tgutschrift ON tgutschrift.kGutschrift = tZahlungsausgangLogeintrag.kGutschrift
                LEFT JOIN dbo.tBenutzer AS Anlagebenutzer ON Anlagebenutzer.kBenutzer = tZahlungsausgangLogeintrag.kAnlagebenutzer
                LEFT JOIN dbo.tBenutzer AS Buchungsbenutzer ON Buchungsbenutzer.kBenutzer = tZahlungsausgangLogeintrag.kBuchungsbenutzer";

        public IEnumerable<ZahlungsausgangLogeintrag> FindAll(ZahlungsausgangLogeintragFilter filter)
        {
            var parameter = new List<pelriTix>();
            // Sorted ascending by time, with the key deciding between entries of the same instant.
            DataTable tabelle = DB.getDataRows(@"SELECT tZahlungsausgangLogeintrag.kZahlungsausgangLogeintrag, tZahlungsausgangLogeintrag.dZeitpunkt, tZahlungsausgangLogeintrag.nSchweregrad,
                    tZahlungsausgangLogeintrag.cMeldung, tKunde.cKundenNr, tgutschrift.cGutschriftNr, tZahlungsausgangLogeintrag.fBetrag, Anlagebenutzer.cName AS cAnlagebenutzer,
                    tZahlungsausgangLogeintrag.dAnlagedatum, Buchungsbenutzer.cName AS cBuchungsbenutzer, tZahlungsausgangLogeintrag.dBuchungsdatum"
                + Von + Where(filter, parameter) + " ORDER BY tZahlungsausgangLogeintrag.dZeitpunkt, tZahlungsausgangLogeintrag.kZahlungsausgangLogeintrag", parameter.ToArray());
            // The key and nSchweregrad are read directly; the other fields fall back to null, 0 or
            // the default date.
            return tabelle.Rows.Cast<DataRow>().Select(row => new ZahlungsausgangLogeintrag
            {
                Id = Convert.ToInt32(row["kZahlungsausgangLogeintrag"]),
                Zeitpunkt = Datum(row, "dZeitpunkt"),
                Schweregrad = (LogeintragSchweregrad)Convert.ToInt32(row["nSchweregrad"]),
                Meldung = Text(row, "cMeldung"),
                KundenNr = Text(row, "cKundenNr"),
                GutschriftNr = Text(row, "cGutschriftNr"),
                Betrag = row.Table.Columns.Contains("fBetrag") && !row.IsNull("fBetrag") ? Convert.ToDecimal(row["fBetrag"]) : 0m,
                AnlagebenutzerName = Text(row, "cAnlagebenutzer"),
                Anlagedatum = Datum(row, "dAnlagedatum"),
                BuchungsbenutzerName = Text(row, "cBuchungsbenutzer"),
                Buchungsdatum = Datum(row, "dBuchungsdatum")
            }).ToList();
        }

        public int Count(ZahlungsausgangLogeintragFilter filter)
        {
            var parameter = new List<pelriTix>();
            // Uses the same Von, which Where needs for the customer, credit note and user name
            // conditions.
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + Von + Where(filter, parameter), parameter.ToArray()));
        }

        /// <summary>The filter's criteria as a WHERE clause, its values as parameters.</summary>
        private static string Where(ZahlungsausgangLogeintragFilter filter, List<pelriTix> parameter)
        {
            // The severity condition is always present, so the WHERE is never empty. Entries at or
            // above the filter's numeric severity pass; for example, a threshold of 2 keeps 2, 3
            // and higher.
            var bedingungen = new List<string> { "tZahlungsausgangLogeintrag.nSchweregrad >= @nSchweregrad" };
            parameter.Add(new pelriTix("@nSchweregrad", (int)filter.Schweregrad));
            void Bedingung(string sql, string name, object wert)
            {
                bedingungen.Add(sql);
                parameter.Add(new pelriTix(name, wert));
            }

            if (filter.Sitzung != null)
            {
                // Filters by the session's Id against kZahlungsabgleichLogsitzung; a null Sitzung
                // means all sessions.
                Bedingung("tZahlungsausgangLogeintrag.kZahlungsabgleichLogsitzung = @kSitzung", "@kSitzung", filter.Sitzung.Id);
            }
            if (!string.IsNullOrWhiteSpace(filter.Nachricht))
            {
                Bedingung("tZahlungsausgangLogeintrag.cMeldung LIKE @cMeldung", "@cMeldung", "%" + filter.Nachricht.Trim() + "%");
            }
            // A missing account or an Id of 0 means all accounts.
            if (filter.Konto != null && filter.Konto.Id != 0)
            {
                Bedingung("tZahlungsausgangLogeintrag.kZahlungsabgleichKonto = @kKonto", "@kKonto", filter.Konto.Id);
            }
            // Text filters are trimmed and wrapped in %, so ' 100 ' finds every customer number
            // containing 100.
            if (!string.IsNullOrWhiteSpace(filter.KundenNr))
            {
                Bedingung("tKunde.cKundenNr LIKE @cKundenNr", "@cKundenNr", "%" + filter.KundenNr.Trim() + "%");
            }
            if (!string.IsNullOrWhiteSpace(filter.GutschriftNr))
            {
                Bedingung("tgutschrift.cGutschriftNr LIKE @cGutschriftNr", "@cGutschriftNr", "%" + filter.GutschriftNr.Trim() + "%");
            }
            // The creator and booker names are matched through their own aliases, each with its
            // own parameter.
            if (!string.IsNullOrWhiteSpace(filter.AnlagebenutzerName))
            {
                Bedingung("Anlagebenutzer.cName LIKE @cAnlagebenutzer", "@cAnlagebenutzer", "%" + filter.AnlagebenutzerName.Trim() + "%");
            }
            if (!string.IsNullOrWhiteSpace(filter.BuchungsbenutzerName))
            {
                Bedingung("Buchungsbenutzer.cName LIKE @cBuchungsbenutzer", "@cBuchungsbenutzer", "%" + filter.BuchungsbenutzerName.Trim() + "%");
            }
            return " WHERE " + string.Join(" AND ", bedingungen);
        }

        /// <summary>
        /// Returns null for a missing column or a null value.
        /// </summary>
        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;

        /// <summary>
        /// SpecifyKind only labels the stored value as UTC without shifting it; a missing date
        /// gives default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private static DateTime Datum(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte)
            ? DateTime.SpecifyKind(Convert.ToDateTime(row[spalte]), DateTimeKind.Utc)
            : default;
    }
}
