using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;

/// <summary>
/// Represents a delivery note package containing information about shipped items,
/// such as weight, shipping details, tracking information, and additional comments.
/// </summary>
public interface IDeliveryNotePackage
{
    /// <summary>
    /// The optional dates are null when they are not set.
    /// </summary>
    VersandKey Id { get; }
    LieferscheinKey DeliveryNoteId { get; }
    DateTimeOffset? PackageDate { get; }
    string TrackingNumber { get; }
    decimal Weight { get; }
    VersandartKey ShippingMethodId { get; }
    DateTimeOffset? ShippingDate { get; }
    string TrackingUrl { get; }
    string Comment { get; }
}
