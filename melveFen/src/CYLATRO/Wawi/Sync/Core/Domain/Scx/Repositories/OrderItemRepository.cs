using System.Collections.Generic;
using System.Data;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Repositories;

/// <summary>The lines of SCX orders (SCX.tOrderItem) with their Wawi positions, on the SCX run's connection.</summary>
public class OrderItemRepository
{
    private readonly IDbConnection _connection;

    public OrderItemRepository(IDbConnection connection)
    {
        _connection = connection;
    }

    /// <summary>The positions of these Wawi orders whose SCX lines are marked to have their taxes determined again; none for none.</summary>
    public IList<OrderItemRecalculateTaxEntity> FindRecalculateTaxByAuftragIds(List<int> auftragIds)
    {
        return auftragIds.Count == 0
            ? new List<OrderItemRecalculateTaxEntity>()
            : DbConnectionExtensionsType.Query<OrderItemRecalculateTaxEntity>((SqlConnection)_connection, @"SELECT tOrder.kAuftrag, tOrderItem.kAuftragPosition
FROM SCX.tOrderItem
JOIN SCX.tOrder ON tOrder.kOrder = tOrderItem.kOrder
WHERE tOrder.kAuftrag IN @AuftragIds AND tOrderItem.nRecalculateTax = 1", new { AuftragIds = auftragIds });
    }
}
