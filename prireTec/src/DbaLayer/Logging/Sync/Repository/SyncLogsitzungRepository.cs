/*
 * Builds one query over Sync.tLogsitzung with the user's name joined in. It keeps only sessions
 * started within the last week or month, and optionally only one status. The query goes to
 * DB.getDataRows, and each row is mapped to a Logsitzung. The status filter and the mapping follow
 * the same rule: a NULL nStatus is a running session, reported as Unknown with no end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using prireTec.BusinessLayer.Logging;

namespace prireTec.DbaLayer.Logging.Sync.Repository
{
    /// <summary>
    /// Reads the sync sessions (Sync.tLogsitzung; nTyp is the <see cref="LogsitzungTyp"/>, as 016 reads the SCX sessions)
    /// with their user's name, newest first, as the log viewer's filter narrows them. A session without a status is still
    /// running (<see cref="LogsitzungStatus.Unknown"/>).
    /// </summary>
    public class SyncLogsitzungRepository
    {
        public IEnumerable<Logsitzung> FindAll(LogsitzungFilter filter)
        {
            // Only Monat reaches back a month; every other Zeitraum value gets seven days. Both
            // are counted from the current UTC time, which matches the UTC kind given to dStart
            // below.
            var parameter = new List<pelriTix>
            {
                new pelriTix("@dVon", filter.Zeitraum == LogsitzungZeitraum.Monat ? DateTime.UtcNow.AddMonths(-1) : DateTime.UtcNow.AddDays(-7))
            };
            // The left join keeps sessions whose user row is missing; their cBenutzername is NULL
            // and Text turns it into null.
            string sql = @"SELECT tLogsitzung.kLogsitzung, tLogsitzung.nTyp, tLogsitzung.kBenutzer, tBenutzer.cName AS cBenutzername,
                    tLogsitzung.cRechnername, tLogsitzung.dStart, tLogsitzung.dEnde, tLogsitzung.nStatus, tLogsitzung.cStatusmeldung
                FROM Sync.tLogsitzung
                LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = tLogsitzung.kBenutzer
                WHERE tLogsitzung.dStart >= @dVon";
            // Unknown needs IS NULL, since comparing NULL with = @nStatus is never true in SQL;
            // None adds no status condition at all.
            if (filter.Status == LogsitzungStatus.Unknown)
            {
                sql += " AND tLogsitzung.nStatus IS NULL";
            }
            else if (filter.Status != LogsitzungStatus.None)
            {
                sql += " AND tLogsitzung.nStatus = @nStatus";
                parameter.Add(new pelriTix("@nStatus", (int)filter.Status));
            }

            DataTable tabelle = DB.getDataRows(sql + " ORDER BY tLogsitzung.dStart DESC", parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row =>
            {
                DateTime? ende = row.Table.Columns.Contains("dEnde") && !row.IsNull("dEnde") ? Convert.ToDateTime(row["dEnde"]) : (DateTime?)null;
                // When laeuft is true, Ende is forced to null and Status to Unknown, even if dEnde
                // holds a value.
                bool laeuft = !row.Table.Columns.Contains("nStatus") || row.IsNull("nStatus");
                return new Logsitzung
                {
                    Id = Convert.ToInt32(row["kLogsitzung"]),
                    Typ = (LogsitzungTyp)Convert.ToInt32(row["nTyp"]),
                    BenutzerId = Zahl(row, "kBenutzer"),
                    Benutzername = Text(row, "cBenutzername"),
                    Rechnername = Text(row, "cRechnername"),
                    Start = DateTime.SpecifyKind(Convert.ToDateTime(row["dStart"]), DateTimeKind.Utc),
                    Ende = laeuft || !ende.HasValue ? (DateTime?)null : DateTime.SpecifyKind(ende.Value, DateTimeKind.Utc),
                    Status = laeuft ? LogsitzungStatus.Unknown : (LogsitzungStatus)Zahl(row, "nStatus"),
                    Statusmeldung = Text(row, "cStatusmeldung")
                };
            }).ToList();
        }

        /// <summary>
        /// Text and Zahl give null or 0 when the column is missing from the result or holds NULL.
        /// </summary>
        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;

        private static int Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : 0;
    }
}
