/*
 * Command keyed by one sales order and answered with a DeliverSalesOrderResponse. SalesOrderId is
 * required, so omitting it fails compilation.
 */
using CYLATRO.Wawi.Delivery.Core.Contracts.Models;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Commands;

public sealed class DeliverSalesOrderCommand : ICommand<DeliverSalesOrderResponse>
{
    public required VerkaufAuftragKey SalesOrderId { get; set; }
}
