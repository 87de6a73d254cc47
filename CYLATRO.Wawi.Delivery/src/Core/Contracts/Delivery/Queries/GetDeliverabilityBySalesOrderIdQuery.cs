/*
 * Query for deliverability given a sales order key and a warehouse key, returning
 * ISalesOrderDeliverability. Neither key is marked required, so callers must set both themselves.
 */
using CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Queries;

public sealed class GetDeliverabilityBySalesOrderIdQuery : IQuery<ISalesOrderDeliverability>
{
    public VerkaufAuftragKey SalesOrderId { get; set; }

    public WarenlagerKey WarehouseId { get; set; }
}
