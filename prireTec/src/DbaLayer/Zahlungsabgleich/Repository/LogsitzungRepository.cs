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
    /// without an end is still running (<see cref="LogsitzungStatus.Unknown"/>). Another log's session table of the same
    /// columns is read through the protected constructor.
    /// </summary>
    public class LogsitzungRepository
    {
        private readonly string _tabelle;
        private readonly Func<int, LogsitzungTyp> _typ;

        public LogsitzungRepository()
            : this("tZahlungsabgleichLogsitzung", nTyp => nTyp == 1 ? LogsitzungTyp.Zahlungsausgang : LogsitzungTyp.Zahlungsabgleich)
        {
        }

        /// <param name="tabelle">The session table (dbo.<c>t…Logsitzung</c>, its key <c>k…Logsitzung</c>).</param>
        /// <param name="typ">The session kind of its nTyp.</param>
        protected LogsitzungRepository(string tabelle, Func<int, LogsitzungTyp> typ)
        {
            _tabelle = tabelle;
            _typ = typ;
        }

        public IEnumerable<Logsitzung> FindAll(LogsitzungFilter filter)
        {
            var parameter = new List<pelriTix>
            {
                new pelriTix("@dVon", filter.Zeitraum == LogsitzungZeitraum.Monat ? DateTime.UtcNow.AddMonths(-1) : DateTime.UtcNow.AddDays(-7))
            };
            string t = _tabelle, schluessel = "k" + _tabelle.Substring(1);
            string sql = $@"SELECT {t}.{schluessel}, {t}.nTyp, {t}.kBenutzer,
                    tBenutzer.cName AS cBenutzername, {t}.cRechnername, {t}.dStart, {t}.dEnde,
                    {t}.nStatus, {t}.cStatusMeldung
                FROM dbo.{t}
                LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = {t}.kBenutzer
                WHERE {t}.dStart >= @dVon";
            if (filter.Status == LogsitzungStatus.Unknown)
            {
                sql += $" AND {t}.dEnde IS NULL";
            }
            else if (filter.Status != LogsitzungStatus.None)
            {
                sql += $" AND {t}.dEnde IS NOT NULL AND {t}.nStatus = @nStatus";
                parameter.Add(new pelriTix("@nStatus", (int)filter.Status));
            }

            DataTable tabelle = DB.getDataRows(sql + $" ORDER BY {t}.dStart DESC", parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row =>
            {
                DateTime? ende = row.Table.Columns.Contains("dEnde") && !row.IsNull("dEnde") ? Convert.ToDateTime(row["dEnde"]) : (DateTime?)null;
                return new Logsitzung
                {
                    Id = Convert.ToInt32(row[schluessel]),
                    Typ = _typ(Convert.ToInt32(row["nTyp"])),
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
