namespace CYLATRO.WMS.Shipment.Application.Contracts.Packing.Commands;

/// <summary>
/// The result of <see cref="ShipOrderCommand"/>: the created delivery notes and their packages.
/// </summary>
public sealed class ShipOrderResult
{
    /// <summary>Gets or sets the delivery notes.</summary>
    public List<ShipOrderDeliveryNote> DeliveryNotes { get; set; } = [];
}
