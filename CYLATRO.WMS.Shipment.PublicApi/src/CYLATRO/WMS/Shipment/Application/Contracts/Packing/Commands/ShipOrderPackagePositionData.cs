using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// The serial number, batch or best-before date of a part of a <see cref="ShipOrderPackagePosition"/>.
/// </summary>
public sealed class ShipOrderPackagePositionData
{
    /// <summary>Gets or sets the serial number.</summary>
    public May<string> SerialNumber { get; set; }

    /// <summary>Gets or sets the batch number.</summary>
    public May<string> BatchNumber { get; set; }

    /// <summary>Gets or sets the quantity.</summary>
    public decimal Quantity { get; set; }

    /// <summary>Gets or sets the best-before date.</summary>
    public May<DateTimeOffset> BestBeforeDate { get; set; }
}
