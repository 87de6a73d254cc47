/*
 * A note attached to one sales order position; the note itself may be null.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliveryPositionNotes
{
    VerkaufAuftragPositionKey SalesOrderPositionId { get; }
    string? Note { get; }
}
