using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// A packaging material used by a <see cref="ShipOrderPackage"/>.
/// </summary>
public sealed class ShipOrderPackagingMaterial
{
    /// <summary>Gets or sets the packaging material article (kArtikel).</summary>
    public ArtikelKey ItemId { get; set; }

    /// <summary>Gets or sets the quantity; 1 when not given.</summary>
    public May<decimal> Quantity { get; set; }
}
