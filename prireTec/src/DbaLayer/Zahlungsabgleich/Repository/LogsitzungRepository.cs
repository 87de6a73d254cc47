using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using prireTec.BusinessLayer.Logging;

namespace prireTec.DbaLayer.Zahlungsabgleich.Repository
{
    /// <summary>
    /// Reads the payment log's sessions (dbo.tZahlungsabgleichLogsitzung; nTyp 0 the matching, 1 the outgoing payments, as
    /// the log targets write them) with their user's name, newest first, as the log viewer's filter narrows them. A session
    /// without an end is still running (<see cref="LogsitzungStatus.Unknown"/>).
    /// </summary>
    public class LogsitzungRepository
    {
        public IEnumerable<Logsitzung> FindAll(LogsitzungFilter filter)
        {
            var parameter = new List<pelriTix>
            {
                new pelriTix("@dVon", filter.Zeitraum == LogsitzungZeitraum.Monat ? DateTime.UtcNow.AddMonths(-1) : DateTime.UtcNow.AddDays(-7))
            };
            string sql = @"SELECT tZahlungsabgleichLogsitzung.kZahlungsabgleichLogsitzung, tZahlungsabgleichLogsitzung.nTyp, tZahlungsabgleichLogsitzung.kBenutzer,
                    tBenutzer.cName AS cBenutzername, tZahlungsabgleichLogsitzung.cRechnername, tZahlungsabgleichLogsitzung.dStart, tZahlungsabgleichLogsitzung.dEnde,
                    tZahlungsabgleichLogsitzung.nStatus, tZahlungsabgleichLogsitzung.cStatusMeldung
                FROM dbo.tZahlungsabgleichLogsitzung
                LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = tZahlungsabgleichLogsitzung.kBenutzer
                WHERE tZahlungsabgleichLogsitzung.dStart >= @dVon";
            if (filter.Status == LogsitzungStatus.Unknown)
            {
                sql += " AND tZahlungsabgleichLogsitzung.dEnde IS NULL";
            }
            else if (filter.Status != LogsitzungStatus.None)
            {
                sql += " AND tZahlungsabgleichLogsitzung.dEnde IS NOT NULL AND tZahlungsabgleichLogsitzung.nStatus = @nStatus";
                parameter.Add(new pelriTix("@nStatus", (int)filter.Status));
            }

            DataTable tabelle = DB.getDataRows(sql + " ORDER BY tZahlungsabgleichLogsitzung.dStart DESC", parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row =>
            {
                DateTime? ende = row.Table.Columns.Contains("dEnde") && !row.IsNull("dEnde") ? Convert.ToDateTime(row["dEnde"]) : (DateTime?)null;
                return new Logsitzung
                {
                    Id = Convert.ToInt32(row["kZahlungsabgleichLogsitzung"]),
                    Typ = Convert.ToInt32(row["nTyp"]) == 1 ? LogsitzungTyp.Zahlungsausgang : LogsitzungTyp.Zahlungsabgleich,
                    BenutzerId = Zahl(row, "kBenutzer"),
                    Benutzername = Text(row, "cBenutzername"),
                    Rechnername = Text(row, "cRechnername"),
                    Start = DateTime.SpecifyKind(Convert.ToDateTime(row["dStart"]), DateTimeKind.Utc),
                    Ende = ende.HasValue ? DateTime.SpecifyKind(ende.Value, DateTimeKind.Utc) : (DateTime?)null,
                    Status = ende.HasValue ? (LogsitzungStatus)Zahl(row, "nStatus") : LogsitzungStatus.Unknown,
                    Statusmeldung = Text(row, "cStatusMeldung")
                };
            }).ToList();
        }

        private static string Text(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToString(row[spalte]) : null;

        private static int Zahl(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToInt32(row[spalte]) : 0;
    }
}
