using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The channels' returns that the Wawi has created a return for (SCX.tOrderReturnMapping).</summary>
public class ScxOrderReturnMappingRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ScxOrderReturnMappingRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>The kept returns of these channel return ids; none for none.</summary>
    public IList<ScxOrderReturnMapping> FindByChannelReturnIds(IEnumerable<string> channelReturnIds)
    {
        var ids = channelReturnIds.Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
        return ids.Count == 0
            ? new List<ScxOrderReturnMapping>()
            : _sql.CaptureSqlQuery<ScxOrderReturnMapping>("SELECT kOrder AS OrderId, kRMRetoure AS RMRetoureId, cChannelReturnId AS ChannelReturnId FROM SCX.tOrderReturnMapping WHERE cChannelReturnId IN @Ids", new { Ids = ids });
    }

    /// <summary>Keeps each channel return with the Wawi's return created for it; a kept channel return gets the new return.</summary>
    public void CreateOrUpdate(IList<ScxOrderReturnMapping> mappings)
    {
        foreach (var mapping in mappings)
        {
            _sql.CaptureSqlNonQuery(@"UPDATE SCX.tOrderReturnMapping SET kOrder = @OrderId, kRMRetoure = @RMRetoureId WHERE cChannelReturnId = @ChannelReturnId;
IF @@ROWCOUNT = 0
	INSERT INTO SCX.tOrderReturnMapping (kOrder, kRMRetoure, cChannelReturnId) VALUES (@OrderId, @RMRetoureId, @ChannelReturnId);",
                new { mapping.OrderId, mapping.RMRetoureId, mapping.ChannelReturnId });
        }
    }
}
