using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The SCX orders (SCX.tOrder) with their Wawi orders, on the SCX run's connection.</summary>
public class OrderRepository
{
    private readonly IDbConnection _connection;

    public OrderRepository(IDbConnection connection)
    {
        _connection = connection;
    }

    /// <summary>The SCX orders with the order numbers of the address updates; each update picks its own by channel and seller.</summary>
    public IList<OrderEntity> FindByAddressUpdateEvent(IEnumerable<ScxOrderAddressUpdateEvent> addressUpdates)
    {
        var orderIds = addressUpdates.Select(update => update.OrderId).Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
        return orderIds.Count == 0
            ? new List<OrderEntity>()
            : DbConnectionExtensionsType.Query<OrderEntity>((SqlConnection)_connection, @"SELECT tOrder.cChannel, tAuftrag.cExterneAuftragsnummer, tOrder.cSellerId, tAuftrag.kAuftrag, NULLIF(tAuftrag.kKunde, 0) AS kKunde,
	CAST(CASE WHEN EXISTS (SELECT 1 FROM SCX.tOrderItem WHERE tOrderItem.kOrder = tOrder.kOrder AND tOrderItem.nRecalculateTax = 1) THEN 1 ELSE 0 END AS BIT) AS nRecalculateTax
FROM SCX.tOrder
JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tOrder.kAuftrag
WHERE tAuftrag.cExterneAuftragsnummer IN @OrderIds", new { OrderIds = orderIds });
    }
}
