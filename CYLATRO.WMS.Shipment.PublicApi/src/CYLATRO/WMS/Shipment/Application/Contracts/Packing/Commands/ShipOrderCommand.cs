using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// Ships a picked order: packs it into the given packages and persists the delivery note.
/// </summary>
public sealed class ShipOrderCommand : ICommand<ShipOrderResult>
{
    /// <summary>Gets or sets the order (kAuftrag).</summary>
    public VerkaufAuftragKey OrderId { get; set; }

    /// <summary>Gets or sets the picklist (kPickliste).</summary>
    public PicklisteKey PicklistId { get; set; }

    /// <summary>Gets or sets the warehouse (kWarenLager).</summary>
    public WarenlagerKey WarehouseId { get; set; }

    /// <summary>Gets or sets the packing user (kBenutzer).</summary>
    public BenutzerKey UserId { get; set; }

    /// <summary>Gets or sets the packing comment.</summary>
    public May<string> Comment { get; set; }

    /// <summary>Gets or sets whether this is a partial delivery.</summary>
    public May<bool> IsPartialDelivery { get; set; }

    /// <summary>Gets or sets the packages.</summary>
    public List<ShipOrderPackage> Packages { get; set; } = [];
}
