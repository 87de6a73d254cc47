/*
 * Reads outgoing payment rows and their account name, narrowed by a ZahlungsausgangFilter, either
 * as mapped objects (FindAll) or as a count (Count). Both methods build their SQL from the same
 * FROM part and the same Where call, so a count always matches the list for the same filter. Where
 * writes the SQL conditions and fills a parameter list that the caller creates, and that list must
 * go with the SQL it was built for. FindAll turns each row into an object through the Text, Zahl
 * and Datum helpers, which give null, 0 or null for a missing column or a database NULL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.DbaLayer.Zahlungsabgleich.Repository.Business;

namespace prireTec.DbaLayer.Zahlungsabgleich.Repository
{
    /// <summary>
    /// Reads the outgoing payments (dbo.tZahlungsabgleichAusgang) of the payment matching window's list, as its filter
    /// narrows them, newest first, with their account's name. Not sent: no booking date and no error; delivered: booked;
    /// faulty: an error and no booking date.
    /// </summary>
    public class ZahlungsausganguebersichtRepository
    {
        /// <summary>
        /// cKontoName comes from the joined account table and is NULL when the payment's account id
        /// matches no account row.
        /// </summary>
        private const string Spalten = @"SELECT tZahlungsabgleichAusgang.kZahlungsabgleichAusgang, tZahlungsabgleichAusgang.kZahlungsabgleichKonto,
                    tZahlungsabgleichAusgang.kZahlungsabgleichUmsatzEingang, tZahlungsabgleichAusgang.kZahlungAusgang, tZahlungsabgleichAusgang.fBetrag,
                    tZahlungsabgleichAusgang.cWaehrungISO, tZahlungsabgleichAusgang.cName, tZahlungsabgleichAusgang.cKonto, tZahlungsabgleichAusgang.cKontozusatz,
                    tZahlungsabgleichAusgang.cVerwendungszweck, tZahlungsabgleichAusgang.cInternerKommentar, tZahlungsabgleichAusgang.dAnlagedatum,
                    tZahlungsabgleichAusgang.kAnlagebenutzer, tZahlungsabgleichAusgang.dBuchungsdatum, tZahlungsabgleichAusgang.kBuchungsbenutzer,
                    tZahlungsabgleichAusgang.cTransaktionID, tZahlungsabgleichAusgang.cFehler, tZahlungsabgleichKonto.cName AS cKontoName";

        /// <summary>
        /// A LEFT JOIN keeps payments that have no matching account, so the filter alone decides
        /// which rows are returned.
        /// </summary>
        private const string Von = @"
                FROM dbo.tZahlungsabgleichAusgang
                LEFT JOIN dbo.tZahlungsabgleichKonto ON tZahlungsabgleichKonto.kZahlungsabgleichKonto = tZahlungsabgleichAusgang.kZahlungsabgleichKonto";

        public IEnumerable<Zahlungsausganguebersicht> FindAll(ZahlungsausgangFilter filter)
        {
            // A new list is needed for each query, because Where appends to it and the parameter
            // names would repeat in a reused list.
            var parameter = new List<pelriTix>();
            // The SQL string is built, and Where runs, before parameter.ToArray() is evaluated, so
            // the array holds every parameter Where added. The id breaks ties between payments
            // created at the same moment.
            DataTable tabelle = DB.getDataRows(Spalten + Von + Where(filter, parameter)
                + " ORDER BY tZahlungsabgleichAusgang.dAnlagedatum DESC, tZahlungsabgleichAusgang.kZahlungsabgleichAusgang DESC", parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row => new Zahlungsausganguebersicht
            {
                ZahlungsabgleichAusgangId = Convert.ToInt32(row["kZahlungsabgleichAusgang"]),
                ZahlungsabgleichKontoId = Zahl(row, "kZahlungsabgleichKonto"),
                ZahlungsabgleichUmsatzEingangId = Zahl(row, "kZahlungsabgleichUmsatzEingang"),
                ZahlungAusgangId = Zahl(row, "kZahlungAusgang"),
                Betrag = row.Table.Columns.Contains("fBetrag") && !row.IsNull("fBetrag") ? Convert.ToDecimal(row["fBetrag"]) : 0m,
                WaehrungISO = Text(row, "cWaehrungISO"),
                EmpfaengerName = Text(row, "cName"),
                EmpfaengerKonto = Text(row, "cKonto"),
                EmpfaengerKontoZusatz = Text(row, "cKontozusatz"),
                Verwendungszweck = Text(row, "cVerwendungszweck"),
                InternerKommentar = Text(row, "cInternerKommentar"),
                Anlagedatum = Datum(row, "dAnlagedatum"),
                AnlagebenutzerId = Zahl(row, "kAnlagebenutzer"),
                Buchungsdatum = Datum(row, "dBuchungsdatum"),
                BuchungsbenutzerId = Zahl(row, "kBuchungsbenutzer"),
                TransaktionsId = Text(row, "cTransaktionID"),
                Fehler = Text(row, "cFehler"),
                ZahlungsabgleichKontoName = Text(row, "cKontoName")
            }).ToList();
        }

        public int Count(ZahlungsausgangFilter filter)
        {
            var parameter = new List<pelriTix>();
            // Count needs no ORDER BY and no account column, only the same FROM and WHERE as
            // FindAll.
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + Von + Where(filter, parameter), parameter.ToArray()));
        }

        /// <summary>The filter's criteria as a WHERE clause, its values as parameters.</summary>
        private static string Where(ZahlungsausgangFilter filter, List<pelriTix> parameter)
        {
            var bedingungen = new List<string>();
            // Adds a condition together with its parameter, so each placeholder in the SQL has a
            // value in the list.
            void Bedingung(string sql, string name, object wert)
            {
                bedingungen.Add(sql);
                parameter.Add(new pelriTix(name, wert));
            }

            // The switch has no default, so any other status value adds no condition and rows of
            // every status are returned.
            switch (filter.Status)
            {
                case ZahlungsausgangFilter.Ausgangsstatus.NichtGesendet:
                    // ISNULL treats a NULL error and an empty error the same. A row with a booking
                    // date counts as delivered even if it also has an error text.
                    bedingungen.Add("tZahlungsabgleichAusgang.dBuchungsdatum IS NULL AND ISNULL(tZahlungsabgleichAusgang.cFehler, '') = ''");
                    break;
                case ZahlungsausgangFilter.Ausgangsstatus.Zugestellt:
                    bedingungen.Add("tZahlungsabgleichAusgang.dBuchungsdatum IS NOT NULL");
                    break;
                case ZahlungsausgangFilter.Ausgangsstatus.Fehlerhaft:
                    bedingungen.Add("tZahlungsabgleichAusgang.dBuchungsdatum IS NULL AND ISNULL(tZahlungsabgleichAusgang.cFehler, '') <> ''");
                    break;
            }

            if (!string.IsNullOrWhiteSpace(filter.EmpfaengerName))
            {
                // Text filters are trimmed and wrapped in % for a contains match. For example, "
                // Müller " becomes "%Müller%". Input that is only whitespace adds no condition.
                Bedingung("tZahlungsabgleichAusgang.cName LIKE @cName", "@cName", "%" + filter.EmpfaengerName.Trim() + "%");
            }
            if (!string.IsNullOrWhiteSpace(filter.EmpfaengerKonto))
            {
                Bedingung("tZahlungsabgleichAusgang.cKonto LIKE @cKonto", "@cKonto", "%" + filter.EmpfaengerKonto.Trim() + "%");
            }
            // An amount of 0 or less means no amount filter. Otherwise the match is exact.
            if (filter.Betrag > 0)
            {
                Bedingung("tZahlungsabgleichAusgang.fBetrag = @fBetrag", "@fBetrag", filter.Betrag);
            }
            if (!string.IsNullOrWhiteSpace(filter.TransaktionsId))
            {
                Bedingung("tZahlungsabgleichAusgang.cTransaktionID LIKE @cTransaktion", "@cTransaktion", "%" + filter.TransaktionsId.Trim() + "%");
            }
            if (!string.IsNullOrWhiteSpace(filter.Verwendungszweck))
            {
                Bedingung("tZahlungsabgleichAusgang.cVerwendungszweck LIKE @cZweck", "@cZweck", "%" + filter.Verwendungszweck.Trim() + "%");
            }
            if (!string.IsNullOrWhiteSpace(filter.InternerKommentar))
            {
                Bedingung("tZahlungsabgleichAusgang.cInternerKommentar LIKE @cKommentar", "@cKommentar", "%" + filter.InternerKommentar.Trim() + "%");
            }
            // Both date bounds are inclusive and apply independently. A null Zeitraum skips both.
            if (filter.Zeitraum?.Von != null)
            {
                Bedingung("tZahlungsabgleichAusgang.dAnlagedatum >= @dVon", "@dVon", filter.Zeitraum.Von.Value);
            }
            if (filter.Zeitraum?.Bis != null)
            {
                Bedingung("tZahlungsabgleichAusgang.dAnlagedatum <= @dBis", "@dBis", filter.Zeitraum.Bis.Value);
            }
            // An account with Id 0 counts the same as no account.
            if (filter.Konto != null && filter.Konto.Id != 0)
            {
                Bedingung("tZahlungsabgleichAusgang.kZahlungsabgleichKonto = @kKonto", "@kKonto", filter.Konto.Id);
            }
            // The conditions are joined with AND. With none, the query has no WHERE and returns
            // every row.
            return bedingungen.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", bedingungen);
        }

        /// <summary>
        /// A missing column or a NULL value gives null, so callers must handle null strings.
        /// </summary>
        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;

        /// <summary>
        /// A missing column or a NULL value gives 0, so an absent id cannot be told apart from an
        /// id of 0.
        /// </summary>
        private static int Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : 0;

        /// <summary>
        /// A missing column or a NULL value gives null.
        /// </summary>
        private static DateTime? Datum(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDateTime(row[spalte]) : (DateTime?)null;
    }
}
