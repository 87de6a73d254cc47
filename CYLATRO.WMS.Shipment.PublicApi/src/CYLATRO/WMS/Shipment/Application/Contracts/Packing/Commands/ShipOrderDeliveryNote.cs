using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// A delivery note created by <see cref="ShipOrderCommand"/>.
/// </summary>
public sealed class ShipOrderDeliveryNote
{
    /// <summary>Gets or sets the delivery note (kLieferschein).</summary>
    public LieferscheinKey Id { get; set; }

    /// <summary>Gets or sets the delivery note number.</summary>
    public string Number { get; set; }

    /// <summary>Gets or sets the packages.</summary>
    public List<ShipOrderShippedPackage> Packages { get; set; } = [];
}
