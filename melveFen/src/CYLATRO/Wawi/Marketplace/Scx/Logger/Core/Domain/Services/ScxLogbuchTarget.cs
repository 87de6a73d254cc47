using System;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec;

namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Domain.Services
{
    /// <summary>
    /// A session of the SCX log: opened as a row of Sync.tLogsitzung (SCX, this computer, the logged-in user), each entry
    /// with a message a row of SCX.tLogeintrag (the seller shop, the error's text as its extended message), and closed
    /// with its end and status: failed after an error, with warnings after a warning, else successful. The sync log viewer
    /// and the SCX log book read these rows.
    /// </summary>
    internal sealed class ScxLogbuchTarget : ILogTarget<ScxLogEntry>
    {
        private readonly Func<IDatabaseConnection> _connectionFactory;
        private readonly int _sitzung;
        private LogeintragSchweregrad _hoechsterSchweregrad = LogeintragSchweregrad.Info;

        public ScxLogbuchTarget(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
            using var connection = _connectionFactory();
            _sitzung = connection.ExecuteScalar<int>(
                @"INSERT INTO Sync.tLogsitzung (nTyp, dStart, cRechnername, kBenutzer)
OUTPUT INSERTED.kLogsitzung
VALUES (@nTyp, GETUTCDATE(), @cRechnername, @kBenutzer)",
                new { nTyp = (int)LogsitzungTyp.SCX, cRechnername = Environment.MachineName, kBenutzer = DB.kAngemeldeterBenutzer });
        }

        public void AddEntry(ScxLogEntry entry)
        {
            if (string.IsNullOrEmpty(entry.Message) && entry.Error is null)
            {
                return;
            }

            if (entry.Severity > _hoechsterSchweregrad)
            {
                _hoechsterSchweregrad = entry.Severity;
            }

            using var connection = _connectionFactory();
            connection.ExecuteNonQuery(
                @"INSERT INTO SCX.tLogeintrag (kLogsitzung, dZeitpunkt, nSchweregrad, nQuelle, kShop, cMeldung, nErweiterterInhalt, cErweiterteMeldung)
VALUES (@kLogsitzung, @dZeitpunkt, @nSchweregrad, 0, @kShop, @cMeldung, 0, @cErweiterteMeldung)",
                new
                {
                    kLogsitzung = _sitzung,
                    dZeitpunkt = entry.Timestamp,
                    nSchweregrad = (int)entry.Severity,
                    kShop = entry.ShopId,
                    cMeldung = entry.Message ?? entry.Error?.Message,
                    cErweiterteMeldung = entry.Error?.ToString()
                });
        }

        public void Dispose()
        {
            var status = _hoechsterSchweregrad >= LogeintragSchweregrad.Error ? LogsitzungStatus.Failure
                : _hoechsterSchweregrad == LogeintragSchweregrad.Warning ? LogsitzungStatus.SuccessfulWithWarning
                : LogsitzungStatus.Successfull;
            using var connection = _connectionFactory();
            connection.ExecuteNonQuery(
                "UPDATE Sync.tLogsitzung SET dEnde = GETUTCDATE(), nStatus = @nStatus WHERE kLogsitzung = @kLogsitzung",
                new { nStatus = (int)status, kLogsitzung = _sitzung });
        }
    }
}
