using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>What the SCX orders take from the Wawi's own data.</summary>
public class ScxOrderDataRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ScxOrderDataRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>
    /// The orders' custom field (dbo.tAttribut of orders, nBezugstyp 1) that marks a WEEE take-back of the old device,
    /// by its name 'WeeePickup' (chosen: no file names the field); an empty entity where the Wawi has none.
    /// </summary>
    public ScxWawiAttributeEntity GetWeeePickupAttribute()
    {
        var attribute = _sql.CaptureSqlQuery<ScxWawiAttributeEntity>(@"SELECT TOP 1 tAttribut.kAttribut, tAttribut.cGruppeName
FROM dbo.tAttribut
JOIN dbo.tAttributSprache ON tAttributSprache.kAttribut = tAttribut.kAttribut AND tAttributSprache.kSprache = 0
WHERE tAttribut.nBezugstyp = @Bezugstyp AND tAttributSprache.cName = @Name", new { Bezugstyp = 1, Name = "WeeePickup" });
        return attribute.Count > 0 ? attribute[0] : new ScxWawiAttributeEntity();
    }

    /// <summary>The SCX orders (SCX.tOrder) kept beside these Wawi orders; none for none.</summary>
    public IList<ScxAuftragToOrderEntity> FindByAuftragIds(List<int> auftragIds)
    {
        return auftragIds.Count == 0
            ? new List<ScxAuftragToOrderEntity>()
            : _sql.CaptureSqlQuery<ScxAuftragToOrderEntity>("SELECT kAuftrag, kOrder FROM SCX.tOrder WHERE kAuftrag IN @AuftragIds", new { AuftragIds = auftragIds });
    }

    /// <summary>
    /// Sets the SCX orders' status (SCX.tOrder.cOrderStatus) of the seller's orders of the channel with these order numbers;
    /// ACCEPTED ends the wait of the Wawi's orders (Verkauf.tAuftrag.nPending), which the order creation sets for every other
    /// status.
    /// </summary>
    public void SetAuftragStatusUndPending(IEnumerable<string> orderIds, string orderStatus, string channel, string sellerId)
    {
        var ids = orderIds.ToList();
        if (ids.Count == 0)
        {
            return;
        }

        _sql.CaptureSqlNonQuery(@"UPDATE SCX.tOrder
SET tOrder.cOrderStatus = @OrderStatus
FROM SCX.tOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
WHERE tAuftrag.cExterneAuftragsnummer IN @OrderIds
	AND tOrder.cSellerId = @SellerId
	AND tOrder.cChannel = @Channel;", new { OrderStatus = orderStatus, OrderIds = ids, SellerId = sellerId, Channel = channel });
        if (orderStatus.Equals("ACCEPTED", StringComparison.InvariantCultureIgnoreCase))
        {
            _sql.CaptureSqlNonQuery(@"UPDATE Verkauf.tAuftrag
SET tAuftrag.nPending = 0
FROM Verkauf.tAuftrag
JOIN SCX.tOrder ON tOrder.kAuftrag = tAuftrag.kAuftrag
WHERE tAuftrag.cExterneAuftragsnummer IN @OrderIds
	AND tOrder.cSellerId = @SellerId
	AND tOrder.cChannel = @Channel;", new { OrderIds = ids, SellerId = sellerId, Channel = channel });
        }
    }

    /// <summary>
    /// The Wawi's orders of the seller's orders of the channel with these order numbers: whether each still waits and whether
    /// its addresses (Verkauf.tAuftragAdresse) are there.
    /// </summary>
    public IList<ScxOrderPendingEntity> GetOrderDataForPending(List<string> orderIds, string channel, string sellerId)
    {
        return orderIds.Count == 0
            ? new List<ScxOrderPendingEntity>()
            : _sql.CaptureSqlQuery<ScxOrderPendingEntity>(@"SELECT tAuftrag.cExterneAuftragsnummer, tAuftrag.kAuftrag, CAST(tAuftrag.nPending AS BIT) AS nPending,
	CAST(CASE WHEN EXISTS (SELECT 1 FROM Verkauf.tAuftragAdresse WHERE tAuftragAdresse.kAuftrag = tAuftrag.kAuftrag) THEN 1 ELSE 0 END AS BIT) AS nAdressenVorhanden
FROM SCX.tOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
WHERE tAuftrag.cExterneAuftragsnummer IN @OrderIds
	AND tOrder.cSellerId = @SellerId
	AND tOrder.cChannel = @Channel;", new { OrderIds = orderIds, SellerId = sellerId, Channel = channel });
    }

    /// <summary>The SCX orders of the seller's cancellation requests with these ids; none for none.</summary>
    public IList<melveFen.Classes.Sync.Scx.ScxOrderDataEntity> FindByOrderCancellationRequestIds(IEnumerable<string> orderCancellationRequestIds)
    {
        var ids = orderCancellationRequestIds.Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
        return ids.Count == 0
            ? new List<melveFen.Classes.Sync.Scx.ScxOrderDataEntity>()
            : _sql.CaptureSqlQuery<melveFen.Classes.Sync.Scx.ScxOrderDataEntity>(@"SELECT tOrder.cOrderCancellationRequestId, tOrder.cChannel, tAuftrag.cAuftragsNr, tAuftrag.kAuftrag
FROM SCX.tOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
WHERE tOrder.cOrderCancellationRequestId IN @Ids", new { Ids = ids });
    }
}
