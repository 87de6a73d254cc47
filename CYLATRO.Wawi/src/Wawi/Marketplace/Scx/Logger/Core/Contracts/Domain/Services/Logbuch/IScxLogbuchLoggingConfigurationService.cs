using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Dtos.Logbuch;

namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services.Logbuch
{
    /// <summary>
    /// Loads and saves the logging configuration of a kind of sync session.
    /// </summary>
    public interface IScxLogbuchLoggingConfigurationService
    {
        Task<LoggingConfigurationDto> GetConfigurationAsync(LogsitzungTyp logsitzungTyp, CancellationToken cancellationToken = default);

        Task UpdateConfigurationAsync(LoggingConfigurationDto configuration, CancellationToken cancellationToken = default);
    }
}
