/*
 * One delivery note line: which sales order line item it covers and the decimal quantity.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;

public interface IDeliveryNoteLineItem
{
    LieferscheinPosKey Id { get; }
    LieferscheinKey DeliveryNoteId { get; }
    VerkaufAuftragPositionKey SalesOrderLineItemId { get; }
    decimal Quantity { get; }
}
