using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// A package created by <see cref="ShipOrderCommand"/>.
/// </summary>
public sealed class ShipOrderShippedPackage
{
    /// <summary>Gets or sets the package (kVersand).</summary>
    public VersandKey Id { get; set; }

    /// <summary>Gets or sets the package id for shipping-label retrieval; null without the shipping-preparation licence.</summary>
    public string PackageId { get; set; }

    /// <summary>Gets or sets the tracking id.</summary>
    public string TrackingId { get; set; }

    /// <summary>Gets or sets whether the package is shipped.</summary>
    public bool IsShipped { get; set; }
}
