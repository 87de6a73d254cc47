using System.Collections.Generic;

namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// An item of a POS order (<see cref="OrderEntity.OrderItems"/>).
/// </summary>
public class CustomerOrderItem
{
    /// <summary>The Wawi order position the item was written to (Verkauf.tAuftragPosition).</summary>
    public int AuftragPositionId { get; set; }

    /// <summary>The Wawi order position of the item as the till knows it (kBestellPos).</summary>
    public int OrderPositionId { get; set; }

    /// <summary>The item's line on the till (Pos.tAuftragPositionMapping.kPosAuftragPosition).</summary>
    public int ExternalId { get; set; }

    /// <summary>The article number the till sold the item under.</summary>
    public string Sku { get; set; }

    public decimal Quantity { get; set; }

    /// <summary>The Wawi article (kArtikel) of the item, once the delivery has matched it to its order position.</summary>
    public int ProductId { get; set; }

    /// <summary>Above 0 where the item is a return (taken back at the till).</summary>
    public int IsReturn { get; set; }

    /// <summary>The serial numbers, lots and best-before dates the till handed out for the item; null where it names none.</summary>
    public List<OrderItemDeliveryDetails> DeliveryDetails { get; set; }

    /// <summary>The voucher the item sold, where it sold one.</summary>
    public VoucherCompleteData VoucherCompleteData { get; set; }

    /// <summary>The till's gross unit price.</summary>
    public decimal PriceGross { get; set; }

    /// <summary>The discount in percent.</summary>
    public decimal Discount { get; set; }

    public decimal PurchasePriceNet { get; set; }

    public string Unit { get; set; }

    public string Note { get; set; }

    /// <summary>The item's line id as the order import keeps it.</summary>
    public string UniqueId { get; set; }

    /// <summary>The configuration item (kKonfigItem) of the item; 0 for none.</summary>
    public int ConfigurationitemId { get; set; }

    /// <summary>The variation values the till chose; null where it names none.</summary>
    public List<CustomerOrderItemVariation> ItemVariations { get; set; }

    /// <summary>The voucher of an item without an article; null where it carries none.</summary>
    public OrderItemVoucherData VoucherData { get; set; }
}
