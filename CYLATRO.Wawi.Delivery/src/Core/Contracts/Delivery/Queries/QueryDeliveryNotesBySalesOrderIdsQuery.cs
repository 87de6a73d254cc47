/*
 * Query for delivery notes across several sales order keys. Unlike the single-key query it returns
 * a read-only list, and SalesOrderIds is required and init-only.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Queries;

public sealed class QueryDeliveryNotesBySalesOrderIdsQuery : IQuery<IReadOnlyList<IDeliveryNote>>
{
    public required IReadOnlyCollection<VerkaufAuftragKey> SalesOrderIds { get; init; }
}
