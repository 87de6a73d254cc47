/*
 * Loads and saves the logging configuration of one kind of sync session, each call opening its own
 * connection from the injected factory inside Task.Run. Reading fetches the row keyed by the kind
 * and falls back to defaults when there is none. Saving is an upsert: it updates that row, and
 * inserts one when no row was touched. Both statements bind the kind as a byte under the same
 * parameter name, @kLogsitzungTyp.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Dtos.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services.Logbuch;

namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Domain.Services.Logbuch
{
    /// <summary>
    /// Keeps the logging configuration of each kind of sync session in dbo.tLoggingConfiguration
    /// (sql/Scx.Logbuch.sql), one row a kind. Each call opens a connection of the factory that the container
    /// hands in.
    /// </summary>
    public class ScxLogbuchLoggingConfigurationService : IScxLogbuchLoggingConfigurationService
    {
        /// <summary>
        /// Each column is aliased to the name of the LoggingConfigurationDto property it fills.
        /// </summary>
        private const string SelectSql =
            "SELECT kLogsitzungTyp AS LogsitzungTypId, nLoggingDeaktiviert AS DisableLogging, dLogEnde AS LogDateEnd, cLogbuchPfad AS LogbuchPfad, "
            + "nAufbewahrungErfolgreich AS AufbewahrungErfolgreich, nAufbewahrungFehlerhaft AS AufbewahrungFehlerhaft, "
            + "nDotLiquidWarnungDeaktiviert AS DisableDotLiquidWarning FROM dbo.tLoggingConfiguration WHERE kLogsitzungTyp = @kLogsitzungTyp";

        private const string SaveSql =
            "UPDATE dbo.tLoggingConfiguration SET nLoggingDeaktiviert = @nLoggingDeaktiviert, dLogEnde = @dLogEnde, cLogbuchPfad = @cLogbuchPfad, "
            + "nAufbewahrungErfolgreich = @nAufbewahrungErfolgreich, nAufbewahrungFehlerhaft = @nAufbewahrungFehlerhaft, "
            + "nDotLiquidWarnungDeaktiviert = @nDotLiquidWarnungDeaktiviert WHERE kLogsitzungTyp = @kLogsitzungTyp;"
            + " IF @@ROWCOUNT = 0 INSERT INTO dbo.tLoggingConfiguration (kLogsitzungTyp, nLoggingDeaktiviert, dLogEnde, cLogbuchPfad, "
            + "nAufbewahrungErfolgreich, nAufbewahrungFehlerhaft, nDotLiquidWarnungDeaktiviert) VALUES (@kLogsitzungTyp, @nLoggingDeaktiviert, "
            + "@dLogEnde, @cLogbuchPfad, @nAufbewahrungErfolgreich, @nAufbewahrungFehlerhaft, @nDotLiquidWarnungDeaktiviert);";

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public ScxLogbuchLoggingConfigurationService(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// A kind never configured gets the defaults of the logging settings: extended logging ended yesterday,
        /// successful sessions kept 3 days, failed ones 7.
        /// </summary>
        public Task<LoggingConfigurationDto> GetConfigurationAsync(LogsitzungTyp logsitzungTyp, CancellationToken cancellationToken = default)
        {
            // The token is only checked before the delegate starts; a query that is already
            // running is not cancelled by it.
            return Task.Run(() =>
            {
                // The using block disposes the connection when the result is returned and also
                // when the query throws.
                using (var connection = _connectionFactory())
                {
                    // FirstOrDefault yields null when no row exists, and only then are the
                    // defaults built. DateTime.Now.AddDays(-1) puts the log end in the past: a
                    // call at 10:00 gives 10:00 the day before. DisableLogging and
                    // DisableDotLiquidWarning stay false, and LogbuchPfad stays null.
                    return connection.Query<LoggingConfigurationDto>(SelectSql, new { kLogsitzungTyp = (byte)logsitzungTyp }).FirstOrDefault()
                           ?? new LoggingConfigurationDto
                           {
                               LogsitzungTypId = (LogsitzungTypeSync)(int)logsitzungTyp,
                               LogDateEnd = DateTime.Now.AddDays(-1),
                               AufbewahrungErfolgreich = 3,
                               AufbewahrungFehlerhaft = 7,
                           };
                }
            }, cancellationToken);
        }

        public Task UpdateConfigurationAsync(LoggingConfigurationDto configuration, CancellationToken cancellationToken = default)
        {
            // As on reading, the token only prevents the save from starting.
            return Task.Run(() =>
            {
                using (var connection = _connectionFactory())
                {
                    // Every property of the DTO becomes a parameter. LogsitzungTypId is cast to
                    // byte, as the kind is on reading.
                    connection.ExecuteNonQuery(SaveSql, new
                    {
                        kLogsitzungTyp = (byte)configuration.LogsitzungTypId,
                        nLoggingDeaktiviert = configuration.DisableLogging,
                        dLogEnde = configuration.LogDateEnd,
                        cLogbuchPfad = configuration.LogbuchPfad,
                        nAufbewahrungErfolgreich = configuration.AufbewahrungErfolgreich,
                        nAufbewahrungFehlerhaft = configuration.AufbewahrungFehlerhaft,
                        nDotLiquidWarnungDeaktiviert = configuration.DisableDotLiquidWarning,
                    });
                }
            }, cancellationToken);
        }
    }
}
