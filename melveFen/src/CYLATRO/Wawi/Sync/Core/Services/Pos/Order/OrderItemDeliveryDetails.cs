using System;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// What the till handed out for an item of a POS order (<see cref="CustomerOrderItem.DeliveryDetails"/>): a serial number, or a
/// quantity of a lot and/or best-before date, of the item's article or, for a bill of materials, of one of its components.
/// </summary>
public class OrderItemDeliveryDetails
{
    /// <summary>The article (kArtikel) handed out; a component's where the item is a bill of materials.</summary>
    public int ProductId { get; set; }

    public string SerialNumber { get; set; }

    public string LotNumber { get; set; }

    public DateTime? BestBeforeDate { get; set; }

    public decimal Quantity { get; set; }

    /// <summary>The detail names a lot.</summary>
    public bool IsLotItem => !string.IsNullOrEmpty(LotNumber);

    /// <summary>The detail names a best-before date.</summary>
    public bool IsBestBeforeItem => BestBeforeDate.HasValue;

    /// <summary>The detail names a lot and a best-before date.</summary>
    public bool IsLotItemAndBestBeforeItem => IsLotItem && IsBestBeforeItem;
}
