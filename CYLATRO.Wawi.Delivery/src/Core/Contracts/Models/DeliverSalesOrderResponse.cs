/*
 * Result of delivering a sales order: a required, init-only list of delivery note keys.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Models;

public sealed class DeliverSalesOrderResponse
{
    public required List<LieferscheinKey> DeliveryNoteIds { get; init; }
}
