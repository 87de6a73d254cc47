using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository;

/// <summary>
/// The SCX sync's own settings in dbo.tOptions: the time of the last SCX event that the sync has taken
/// (cKey 'ScxLastEventTimestamp', chosen: no file names where it is kept).
/// </summary>
public class ScxOptionRepository
{
    private const string LastEventTimestampKey = "ScxLastEventTimestamp";

    private readonly IDatabaseConnection _connection;
    private readonly IScxLogger _logger;

    public ScxOptionRepository(IDatabaseConnection connection, IScxLogger logger)
    {
        _connection = connection;
        _logger = logger;
    }

    /// <summary>
    /// Forgets the last event's time, so that the next run asks SCX for all events it still holds.
    /// </summary>
    public void ResetLastEventTimestamp()
    {
        _connection.ExecuteNonQuery("DELETE FROM dbo.tOptions WHERE cKey = @cKey", new { cKey = LastEventTimestampKey });
        _logger?.Debug("Zeitpunkt des letzten SCX-Ereignisses zurückgesetzt");
    }
}
