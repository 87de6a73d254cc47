using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The SCX events kept to be tried again (SCX.tFailedEvent).</summary>
public class FailedEventRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public FailedEventRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>The kept events of this kind.</summary>
    public IList<ScxFailedEvent> FindByApiType(ApiNames apiType)
    {
        return _sql.CaptureSqlQuery<ScxFailedEvent>("SELECT kFailedEvent AS Id, cEventId AS EventId, cJson AS Json, nApiType AS ApiType, nCount AS Count FROM SCX.tFailedEvent WHERE nApiType = @ApiType",
            new { ApiType = (byte)apiType });
    }

    /// <summary>Keeps the events: a new one (no key yet) is written, a kept one takes its new count.</summary>
    public void CreateOrUpdate(IList<ScxFailedEvent> events)
    {
        foreach (var failedEvent in events)
        {
            _sql.CaptureSqlNonQuery(failedEvent.Id > 0
                ? "UPDATE SCX.tFailedEvent SET nCount = @Count, cJson = @Json WHERE kFailedEvent = @Id"
                : "INSERT INTO SCX.tFailedEvent (cEventId, cJson, nApiType, nCount) VALUES (@EventId, @Json, @ApiType, @Count)",
                new { failedEvent.Id, failedEvent.EventId, failedEvent.Json, failedEvent.ApiType, failedEvent.Count });
        }
    }

    /// <summary>Drops the kept events of this kind with these event ids, which the Wawi has now taken.</summary>
    public void DeleteByEventIds(ApiNames apiType, IEnumerable<string> eventIds)
    {
        var ids = eventIds.Distinct().ToList();
        if (ids.Count > 0)
        {
            _sql.CaptureSqlNonQuery("DELETE FROM SCX.tFailedEvent WHERE nApiType = @ApiType AND cEventId IN @Ids", new { ApiType = (byte)apiType, Ids = ids });
        }
    }
}
