/*
 * Mutable data holder for one order line. It holds the article, VAT, quantity, prices, discount,
 * position type, chosen variations, related stock withdrawals and optional external, marketplace
 * and voucher references.
 */
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database.Entities.Dbo;

namespace melveFen.Classes.Auftragsimport.Models;

public class CustomerOrderItem
{
    public int OrderItemId { get; set; }
    
    public int ProductId { get; set; }

    public decimal Vat { get; set; }

    public decimal Quantity { get; set; }

    public string? Name { get; set; }
    public string? DefaultName { get; set; }

    public decimal Price { get; set; }

    public string? Sku { get; set; }

    public string? Unit { get; set; }

    public Positionstyp PositionType { get; set; }

    public decimal Discount { get; set; }

    /// <summary>
    /// Has no initializer, so it is null until assigned, unlike ItemVariations.
    /// </summary>
    public List<CustomerOrderGoodsIssue>? GoodsIssues { get; set; }

    public decimal PurchasePriceNet { get; set; }

    public string? Note { get; set; }

    public int ConfigitemId { get; set; }

    /// <summary>
    /// Starts as an empty list, yet the nullable type still allows null to be assigned.
    /// </summary>
    public List<CustomerOrderItemVariation>? ItemVariations { get; set; } = new ();

    public string? UniqueId { get; set; }

    public int ExternalId { get; set; }

    /// <summary>
    /// Nullable totals let an absent value be told apart from zero.
    /// </summary>
    public decimal? TotalPriceNet { get; set; }

    public decimal? TotalPriceGross { get; set; }

    public int? AmazonBestellPosId { get; set; }

    public string? AmazonOrderItemId { get; set; }

    public string? ExternalItemId { get; set; }

    public int? TaxClass { get; set; }

    public int? TaxKey { get; set; }

    public VoucherEinloesungenEntity? VoucherEinloesung { get; set; }
}
