using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Shared.Extensions;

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

    /// <summary>The item's name on the receipt.</summary>
    public string Name { get; set; }

    /// <summary>The net unit price.</summary>
    public decimal Price { get; set; }

    /// <summary>The VAT rate in percent.</summary>
    public decimal Vat { get; set; }

    /// <summary>The kind of the position (the Wawi order position's type).</summary>
    public Positionstyp PositionType { get; set; }

    /// <summary>The net total of the item as the till gives it; null where it gives none.</summary>
    public decimal? TotalPriceNet { get; set; }

    /// <summary>The gross total of the item as the till gives it; null where it gives none.</summary>
    public decimal? TotalPriceGross { get; set; }

    /// <summary>The net total of quantity, net unit price and discount, rounded to two digits as the order import rounds a position's total.</summary>
    public decimal GetTotalPriceNet() => (Quantity * Price * (1 - Discount / 100)).Round2DigitsAwayFromZero();

    /// <summary>The gross total of quantity, net unit price, discount and VAT, rounded to two digits as the order import rounds a position's total.</summary>
    public decimal GetTotalPriceGross() => (Quantity * Price * (1 - Discount / 100) * (1 + Vat / 100)).Round2DigitsAwayFromZero();

    /// <summary>The Wawi article (kArtikel) of the item, once the delivery has matched it to its order position.</summary>
    public int ProductId { get; set; }

    /// <summary>Above 0 where the item is a return (taken back at the till).</summary>
    public int IsReturn { get; set; }

    /// <summary>The serial numbers, lots and best-before dates the till handed out for the item; null where it names none.</summary>
    public List<OrderItemDeliveryDetails> DeliveryDetails { get; set; }

    /// <summary>The voucher the item sold, where it sold one.</summary>
    public VoucherCompleteData VoucherCompleteData { get; set; }

    private decimal? _priceGross;

    /// <summary>
    /// The till's gross unit price; where none is set (the pickup shipping line the POS order creation adds names the net price),
    /// the net price with the VAT.
    /// </summary>
    public decimal PriceGross
    {
        get => _priceGross ?? Price * (1 + Vat / 100);
        set => _priceGross = value;
    }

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
