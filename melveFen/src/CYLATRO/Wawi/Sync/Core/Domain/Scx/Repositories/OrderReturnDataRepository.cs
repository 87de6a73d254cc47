using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The Wawi's returns that the seller handed channels.</summary>
public class OrderReturnDataRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public OrderReturnDataRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>The returns (dbo.tRMRetoure) with these keys, with their numbers and their orders' numbers; none for none.</summary>
    public IList<OrderReturnDataEntity> GetOrdersBySellerReturnId(IEnumerable<int> sellerReturnIds)
    {
        var ids = sellerReturnIds.Distinct().ToList();
        return ids.Count == 0
            ? new List<OrderReturnDataEntity>()
            : _sql.CaptureSqlQuery<OrderReturnDataEntity>(@"SELECT tRMRetoure.kRMRetoure, tRMRetoure.cRetoureNr, tAuftrag.cAuftragsNr
FROM dbo.tRMRetoure
LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tRMRetoure.kBestellung
WHERE tRMRetoure.kRMRetoure IN @Ids", new { Ids = ids });
    }
}
