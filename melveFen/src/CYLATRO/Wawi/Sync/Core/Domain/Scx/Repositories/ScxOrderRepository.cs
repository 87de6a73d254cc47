using System.Collections.Generic;
using System.Data;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;
using ScxOrderItem = CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.ScxOrderItem;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>
/// The SCX orders the Wawi keeps beside its sales orders (SCX.tOrder, SCX.tOrderItem; in no file, written from the order
/// creation that calls it). An order is known by its external order number (Verkauf.tAuftrag.cExterneAuftragsnummer), seller
/// and channel, as the first commit's status update finds it.
/// </summary>
public class ScxOrderRepository
{
    private const string OrderExistsSql = @"SELECT COUNT(*)
FROM SCX.tOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
WHERE tAuftrag.cExterneAuftragsnummer = @ExternalOrderId
	AND tOrder.cSellerId = @SellerId
	AND tOrder.cChannel = @ChannelId;";

    private const string InsertOrderSql = @"INSERT INTO SCX.tOrder (kAuftrag, cSellerId, cChannel, cEventId, cOrderStatus, cPaymentMethod, cPaymentReference, cLanguage)
OUTPUT INSERTED.kOrder
VALUES (@AuftragId, @SellerId, @Channel, @EventId, @OrderStatus, @PaymentMethod, @PaymentReference, @Language);";

    private const string InsertOrderItemSql = @"INSERT INTO SCX.tOrderItem (kOrder, kAuftragPosition, cOrderItemId, cType, kOffer, cChannelOfferId, cShippingGroup, cItemStatus,
	nItemPaymentStatus, dEstimatedShippingDate, dEstimatedDeliveryDate, fRemainingQuantity, nRecalculateTax)
VALUES (@OrderId, @AuftragPositionId, @OrderItemId, @Type, @OfferId, @ChannelOfferId, @ShippingGroup, @ItemStatus,
	@ItemPaymentStatus, @EstimatedShippingDate, @EstimatedDeliveryDate, @RemainingQuantity, @RecalculateTax);";

    private readonly ScxSqlLoggerAdapter _sql;

    public ScxOrderRepository(IDbConnection connection, ScxSqlLoggerAdapter sqlLoggerAdapter)
    {
        _sql = sqlLoggerAdapter;
    }

    /// <summary>Whether the Wawi already holds the event's order for its seller and channel.</summary>
    public bool CheckIfOrderExists(ScxChannelOrderEvent order)
    {
        return _sql.CaptureSqlScalar<int>(OrderExistsSql, new { ExternalOrderId = order.OrderId, order.SellerId, ChannelId = order.Channel }) > 0;
    }

    /// <summary>Writes the order and its lines; the order gets its key, and its lines take it.</summary>
    public void SyncToDatabase(ScxOrder order)
    {
        order.OrderId = _sql.CaptureSqlScalar<int>(InsertOrderSql, new
        {
            order.AuftragId, order.SellerId, order.Channel, order.EventId, order.OrderStatus, order.PaymentMethod, order.PaymentReference, order.Language
        });
        foreach (var item in order.OrderItems ?? new List<ScxOrderItem>())
        {
            item.OrderId = order.OrderId;
            _sql.CaptureSqlNonQuery(InsertOrderItemSql, new
            {
                item.OrderId, item.AuftragPositionId, item.OrderItemId, item.Type, item.OfferId, item.ChannelOfferId, item.ShippingGroup, item.ItemStatus,
                item.ItemPaymentStatus, item.EstimatedShippingDate, item.EstimatedDeliveryDate, item.RemainingQuantity, item.RecalculateTax
            });
        }
    }
}
