using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// A package of <see cref="ShipOrderCommand"/>.
/// </summary>
public sealed class ShipOrderPackage
{
    /// <summary>Gets or sets the positions packed into the package.</summary>
    public List<ShipOrderPackagePosition> Positions { get; set; } = [];

    /// <summary>Gets or sets the shipping method (kVersandArt).</summary>
    public VersandartKey ShippingMethodId { get; set; }

    /// <summary>Gets or sets the weight in kilograms.</summary>
    public decimal Weight { get; set; }

    /// <summary>Gets or sets the dimensions.</summary>
    public May<ShipOrderDimensions> Dimensions { get; set; }

    /// <summary>Gets or sets the packaging materials used.</summary>
    public May<List<ShipOrderPackagingMaterial>> PackagingMaterials { get; set; }

    /// <summary>Gets or sets the SSCC.</summary>
    public May<string> Sscc { get; set; }

    /// <summary>Gets or sets the tracking id.</summary>
    public May<string> TrackingId { get; set; }

    /// <summary>Gets or sets the delivery date; when set, the package is shipped.</summary>
    public May<DateTimeOffset> DeliveryDate { get; set; }

    /// <summary>Gets or sets the bin location the packaging materials are taken from.</summary>
    public May<WarenLagerPlatzKey> PackagingMaterialBinLocationId { get; set; }
}
