using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The SCX orders that channels' returns are for, with what a return of them needs.</summary>
public class ReturnOrderRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ReturnOrderRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>
    /// The seller's orders of the channel with these order numbers: the Wawi's order, its customer and company, and the
    /// return warehouse of the seller shop (dbo.tShop.kWarenlagerRetoure); none for none.
    /// </summary>
    public List<ReturnOrderEntity> FindByOrderIds(IEnumerable<string> orderIds, string channel, string sellerId)
    {
        var ids = orderIds.Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
        return ids.Count == 0
            ? new List<ReturnOrderEntity>()
            : _sql.CaptureSqlQuery<ReturnOrderEntity>(@"SELECT tOrder.kOrder, tAuftrag.kAuftrag, tAuftrag.kKunde, tAuftrag.kFirma, ISNULL(tShop.kWarenlagerRetoure, 0) AS kWarenlagerRetoure,
	tAuftrag.cExterneAuftragsnummer, tOrder.cSellerId
FROM SCX.tOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
LEFT JOIN dbo.tShopScx ON tShopScx.cSellerId = tOrder.cSellerId AND tShopScx.cChannel = tOrder.cChannel
LEFT JOIN dbo.tShop ON tShop.kShop = tShopScx.kShop
WHERE tAuftrag.cExterneAuftragsnummer IN @OrderIds
	AND tOrder.cChannel = @Channel
	AND tOrder.cSellerId = @SellerId", new { OrderIds = ids, Channel = channel, SellerId = sellerId }).ToList();
    }
}
