using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// A position packed into a <see cref="ShipOrderPackage"/>.
/// </summary>
public sealed class ShipOrderPackagePosition
{
    /// <summary>Gets or sets the picklist position (kPicklistePos).</summary>
    public May<PicklistePosKey> PicklistPositionId { get; set; }

    /// <summary>Gets or sets the article (kArtikel).</summary>
    public May<ArtikelKey> ItemId { get; set; }

    /// <summary>Gets or sets the serial numbers, batches and best-before dates of the quantity.</summary>
    public May<List<ShipOrderPackagePositionData>> Data { get; set; }

    /// <summary>Gets or sets the quantity.</summary>
    public decimal Quantity { get; set; }
}
