/*
 * A shipped package tied to a delivery note, with weight, optional shipping date and tracking
 * number.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;

public interface IPackage
{
    VersandKey Id { get; }
    LieferscheinKey DeliveryNoteId { get; }
    decimal Weight { get; }
    DateTimeOffset? ShippingDate { get; }
    string TrackingNumber { get; }
}
