using System.Collections.Generic;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The invoice events that SCX sends for its orders (SCX.tOrderInvoiceEvent).</summary>
public class ScxOrderInvoiceEventRepository
{
    private readonly ScxSqlLoggerAdapter _sql;

    public ScxOrderInvoiceEventRepository(ScxSqlLoggerAdapter sql)
    {
        _sql = sql;
    }

    /// <summary>Ties the shop's invoice events of the order (by its external order number) to the Wawi's order.</summary>
    public void SetAuftragId(int shopId, int auftragId, string externeAuftragsnummer)
    {
        _sql.CaptureSqlNonQuery("UPDATE SCX.tOrderInvoiceEvent SET kAuftrag = @AuftragId WHERE kShop = @ShopId AND cOrderId = @OrderId",
            new { AuftragId = auftragId, ShopId = shopId, OrderId = externeAuftragsnummer });
    }

    /// <summary>
    /// Keeps the invoice events whose document could not be kept, so that a later run takes them again: a new one is written,
    /// a known one (by its key) gets its values anew.
    /// </summary>
    public void SyncFailedToDatabase(List<ScxOrderInvoiceEvent> failed)
    {
        foreach (var invoiceEvent in failed)
        {
            _sql.CaptureSqlNonQuery(invoiceEvent.OrderInvoiceEventId > 0
                ? @"UPDATE SCX.tOrderInvoiceEvent SET kShop = @ShopId, cOrderId = @OrderId, cEventId = @EventId, kAuftrag = @AuftragId, cInvoiceNumber = @InvoiceNumber, nType = @Type
WHERE kOrderInvoiceEvent = @OrderInvoiceEventId"
                : @"INSERT INTO SCX.tOrderInvoiceEvent (kShop, cOrderId, cEventId, kAuftrag, cInvoiceNumber, nType)
VALUES (@ShopId, @OrderId, @EventId, @AuftragId, @InvoiceNumber, @Type)",
                new { invoiceEvent.OrderInvoiceEventId, invoiceEvent.ShopId, invoiceEvent.OrderId, invoiceEvent.EventId, invoiceEvent.AuftragId, invoiceEvent.InvoiceNumber, Type = (int)invoiceEvent.Type });
        }
    }
}
