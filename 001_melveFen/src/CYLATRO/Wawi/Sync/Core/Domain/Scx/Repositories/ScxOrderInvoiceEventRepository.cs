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
}
