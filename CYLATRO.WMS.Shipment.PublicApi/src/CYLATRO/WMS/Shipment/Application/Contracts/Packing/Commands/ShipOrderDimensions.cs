namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// The dimensions of a <see cref="ShipOrderPackage"/>.
/// </summary>
public sealed class ShipOrderDimensions
{
    /// <summary>Gets or sets the length.</summary>
    public decimal Length { get; set; }

    /// <summary>Gets or sets the width.</summary>
    public decimal Width { get; set; }

    /// <summary>Gets or sets the height.</summary>
    public decimal Height { get; set; }
}
