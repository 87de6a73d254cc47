using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using prireTec.BusinessLayer.Logging;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the Amazon reconciliation log's sessions (dbo.tAmazonabgleichLogsitzung; nTyp 3 the VCS self-invoice run, as
    /// its SQL log target writes them) with their user's name, newest first, as the marketplace log viewer's filter narrows
    /// them. A session without an end is still running (<see cref="LogsitzungStatus.Unknown"/>).
    /// </summary>
    public class AmazonLogsitzungRepository
    {
        /// <summary>The nTyp the VCS self-invoice log target gives its sessions.</summary>
        private const int VcsSelfInvoiceTyp = 3;

        public IEnumerable<Logsitzung> FindAll(LogsitzungFilter filter)
        {
            var parameter = new List<pelriTix>
            {
                new pelriTix("@dVon", filter.Zeitraum == LogsitzungZeitraum.Monat ? DateTime.UtcNow.AddMonths(-1) : DateTime.UtcNow.AddDays(-7))
            };
            string sql = @"SELECT tAmazonabgleichLogsitzung.kAmazonabgleichLogsitzung, tAmazonabgleichLogsitzung.nTyp, tAmazonabgleichLogsitzung.kBenutzer,
                    tBenutzer.cName AS cBenutzername, tAmazonabgleichLogsitzung.cRechnername, tAmazonabgleichLogsitzung.dStart, tAmazonabgleichLogsitzung.dEnde,
                    tAmazonabgleichLogsitzung.nStatus, tAmazonabgleichLogsitzung.cStatusMeldung
                FROM dbo.tAmazonabgleichLogsitzung
                LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = tAmazonabgleichLogsitzung.kBenutzer
                WHERE tAmazonabgleichLogsitzung.dStart >= @dVon";
            if (filter.Status == LogsitzungStatus.Unknown)
            {
                sql += " AND tAmazonabgleichLogsitzung.dEnde IS NULL";
            }
            else if (filter.Status != LogsitzungStatus.None)
            {
                sql += " AND tAmazonabgleichLogsitzung.dEnde IS NOT NULL AND tAmazonabgleichLogsitzung.nStatus = @nStatus";
                parameter.Add(new pelriTix("@nStatus", (int)filter.Status));
            }

            DataTable tabelle = DB.getDataRows(sql + " ORDER BY tAmazonabgleichLogsitzung.dStart DESC", parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row =>
            {
                DateTime? ende = row.Table.Columns.Contains("dEnde") && !row.IsNull("dEnde") ? Convert.ToDateTime(row["dEnde"]) : (DateTime?)null;
                return new Logsitzung
                {
                    Id = Convert.ToInt32(row["kAmazonabgleichLogsitzung"]),
                    Typ = Convert.ToInt32(row["nTyp"]) == VcsSelfInvoiceTyp ? LogsitzungTyp.VcsSelfInvoice : LogsitzungTyp.RevenueAmazon,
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
