/*
 * Query for the delivery notes of a single sales order key, answered with an IQueryable open to
 * further composition.
 */
using System.Linq;
using CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Queries;

public sealed class QueryDeliveryNotesBySalesOrderIdQuery : IQuery<IQueryable<IDeliveryNote>>
{
    public VerkaufAuftragKey SalesOrderId { get; set; }
}
