/*
 * Reads sync log entries from one table, with the table name fixed by each subclass. FindAll and
 * Count share the same FROM and WHERE text from Von, so the count always agrees with the listed
 * rows. The SQL is built first, and that step fills the parameter list. The query then goes to the
 * virtual Lesen or Zaehlen, which use DB unless a subclass overrides them. Each row becomes a T
 * through Eintrag, and only Pos entries also carry nLimit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Logging.Sync;

namespace prireTec.DbaLayer.Logging.Sync.Repository
{
    /// <summary>
    /// Reads the entries of a sync log table (its columns as in sql/Scx.Logbuch.sql) in the order they were written, as the
    /// log viewer's filter narrows them: the session, a text in the message, the shop and the least severity.
    /// </summary>
    public abstract class SyncLogeintragRepositoryBase<T> where T : SyncLogeintrag, new()
    {
        /// <summary>
        /// The table name, schema included, is placed as it is after FROM.
        /// </summary>
        private readonly string _tabelle;

        protected SyncLogeintragRepositoryBase(string tabelle)
        {
            _tabelle = tabelle;
        }

        public IEnumerable<T> FindAll(SyncLogeintragFilter filter)
        {
            var parameter = new List<pelriTix>();
            // Ordering by time and then by key keeps entries with the same time in the order they
            // were written.
            string sql = "SELECT *" + Von(filter, parameter) + " ORDER BY dZeitpunkt, kLogeintrag";
            return Lesen(sql, parameter);
        }

        public int Count(SyncLogeintragFilter filter)
        {
            var parameter = new List<pelriTix>();
            // Calls Von with a fresh parameter list, so repeated calls don't pile up parameters.
            return Zaehlen("SELECT COUNT(*)" + Von(filter, parameter), parameter);
        }

        /// <summary>The rows of the query, through prireTec's connection.</summary>
        protected virtual IEnumerable<T> Lesen(string sql, List<pelriTix> parameter)
        {
            // Each DataRow is turned into a T by Eintrag.
            DataTable tabelle = DB.getDataRows(sql, parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(Eintrag).ToList();
        }

        protected virtual int Zaehlen(string sql, List<pelriTix> parameter) => Convert.ToInt32(DB.getScalar(sql, parameter.ToArray()));

        /// <summary>The table and the filter's criteria as a WHERE clause, its values as parameters.</summary>
        private string Von(SyncLogeintragFilter filter, List<pelriTix> parameter)
        {
            // The severity condition is always present, so only entries at or above the chosen
            // level are returned.
            var bedingungen = new List<string> { "nSchweregrad >= @nSchweregrad" };
            parameter.Add(new pelriTix("@nSchweregrad", (int)filter.Schweregrad));
            if (filter.Sitzung != null)
            {
                bedingungen.Add("kLogsitzung = @kLogsitzung");
                parameter.Add(new pelriTix("@kLogsitzung", filter.Sitzung.Id));
            }
            // The text is trimmed and wrapped in %, for example " Timeout " becomes "%Timeout%"
            // and matches anywhere in cMeldung.
            if (!string.IsNullOrWhiteSpace(filter.Nachricht))
            {
                bedingungen.Add("cMeldung LIKE @cMeldung");
                parameter.Add(new pelriTix("@cMeldung", "%" + filter.Nachricht.Trim() + "%"));
            }
            // A shop key of 0 means all shops.
            if (filter.Konto != null && filter.Konto.ShopId != 0)
            {
                bedingungen.Add("kShop = @kShop");
                parameter.Add(new pelriTix("@kShop", filter.Konto.ShopId));
            }
            return " FROM " + _tabelle + " WHERE " + string.Join(" AND ", bedingungen);
        }

        /// <summary>
        /// Id, SitzungId and dZeitpunkt are read directly and fail on a NULL or missing column. The
        /// other values fall back to 0 or null. The time is only marked as UTC, not converted.
        /// </summary>
        private static T Eintrag(DataRow row)
        {
            var eintrag = new T
            {
                Id = Convert.ToInt32(row["kLogeintrag"]),
                SitzungId = Convert.ToInt32(row["kLogsitzung"]),
                Zeitpunkt = DateTime.SpecifyKind(Convert.ToDateTime(row["dZeitpunkt"]), DateTimeKind.Utc),
                Schweregrad = (LogeintragSchweregrad)Zahl(row, "nSchweregrad"),
                CallType = (SyncCallType)Zahl(row, "nQuelle"),
                ShopId = Zahl(row, "kShop"),
                Meldung = Text(row, "cMeldung"),
                Inhalt = (SyncErweiterterInhaltTyp)Zahl(row, "nErweiterterInhalt"),
                ExtendedMessage = Text(row, "cErweiterteMeldung")
            };
            // Only Pos entries carry nLimit; 0 when the column is missing.
            if (eintrag is PosLogeintrag pos)
            {
                pos.Limit = Zahl(row, "nLimit");
            }
            return eintrag;
        }

        /// <summary>
        /// Returns null, not an empty string as EinkaufListenabfrage.Text does, so Meldung and
        /// ExtendedMessage can be null.
        /// </summary>
        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;

        private static int Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : 0;
    }
}
