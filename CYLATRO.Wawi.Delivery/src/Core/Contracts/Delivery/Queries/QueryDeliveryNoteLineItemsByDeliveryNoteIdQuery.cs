/*
 * Query for the line items of one delivery note, returned as an IQueryable so callers can shape it
 * before execution.
 */
using System.Linq;
using CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Queries;

public sealed class QueryDeliveryNoteLineItemsByDeliveryNoteIdQuery : IQuery<IQueryable<IDeliveryNoteLineItem>>
{
    public LieferscheinKey DeliveryNoteId { get; set; }
}
