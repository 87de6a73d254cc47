/*
 * Query for one delivery note by key. It returns an IQueryable, so callers can compose further
 * LINQ before execution.
 */
using System.Linq;
using CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Queries;

public sealed class GetDeliveryNoteByIdQuery : IQuery<IQueryable<IDeliveryNote>>
{
    public LieferscheinKey DeliveryNoteId { get; set; }
}
