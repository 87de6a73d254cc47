using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>What was delivered of SCX orders' lines.</summary>
public class ReturnOrderItemRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ReturnOrderItemRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>
    /// The delivery note positions of the seller's lines of the channel with these ids: a line's own position, or for a bill
    /// of materials the positions of its components (Verkauf.tAuftragPosition.kAuftragStueckliste), each with its pieces per
    /// piece of the line; none for none.
    /// </summary>
    public IList<ReturnOrderItemEntity> FindByOrderItemIds(IEnumerable<string> orderItemIds, string channel, string sellerId)
    {
        var ids = orderItemIds.Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
        return ids.Count == 0
            ? new List<ReturnOrderItemEntity>()
            : _sql.CaptureSqlQuery<ReturnOrderItemEntity>(@"SELECT tOrderItem.cOrderItemId, tOrder.kAuftrag, tLieferscheinPos.kLieferscheinPos, Geliefert.kArtikel, Geliefert.cArtNr, Geliefert.cName,
	CASE WHEN Geliefert.kAuftragPosition = tAuftragPosition.kAuftragPosition THEN NULL ELSE Geliefert.fAnzahl / NULLIF(tAuftragPosition.fAnzahl, 0) END AS fAnzahlStuecklistenkomponente
FROM SCX.tOrderItem
JOIN SCX.tOrder ON tOrder.kOrder = tOrderItem.kOrder
JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAuftragPosition = tOrderItem.kAuftragPosition
JOIN Verkauf.tAuftragPosition AS Geliefert ON Geliefert.kAuftragPosition = tAuftragPosition.kAuftragPosition AND ISNULL(tAuftragPosition.kAuftragStueckliste, 0) = 0
	OR Geliefert.kAuftragStueckliste = tAuftragPosition.kAuftragPosition AND Geliefert.kAuftragPosition <> tAuftragPosition.kAuftragPosition
JOIN dbo.tLieferscheinPos ON tLieferscheinPos.kBestellPos = Geliefert.kAuftragPosition
WHERE tOrderItem.cOrderItemId IN @OrderItemIds
	AND tOrder.cChannel = @Channel
	AND tOrder.cSellerId = @SellerId", new { OrderItemIds = ids, Channel = channel, SellerId = sellerId });
    }
}
