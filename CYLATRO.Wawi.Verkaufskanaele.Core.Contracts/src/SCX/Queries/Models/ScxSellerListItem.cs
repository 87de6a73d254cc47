using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Contracts.Enums;
using CYLATRO.Wawi.Marketplace.Scx.Types.Enums;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Queries.Models;

/// <summary>
/// Represents an SCX seller list item.
/// </summary>
public sealed class ScxSellerListItem {
    /// <summary>
    /// The unique identifier of the item.
    /// </summary>
    public string SalesChannelId { get; set; } = string.Empty;

    /// <summary>
    /// The identifier of the seller context of the item.
    /// </summary>
    public string SellerId { get; set; } = string.Empty;

    /// <summary>
    /// The channel identifier of the channel of the item.
    /// </summary>
    public string Channel { get; set; } = string.Empty;

    /// <summary>
    /// The display name of the channel of the item.
    /// </summary>
    public string ChannelDisplayName { get; set; } = string.Empty;

    /// <summary>
    /// The ISO 4217 code of the currency of the channel of the item.
    /// </summary>
    public string ChannelCurrency { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the name.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Indicates whether it's accessible.
    /// </summary>
    public bool IsActive { get; set; }

    /// <summary>
    /// Indicates whether it's locked.
    /// </summary>
    public byte? IsBlocked { get; set; }

    /// <summary>
    /// Gets or sets the company identifier.
    /// </summary>
    public FirmaKey CompanyId { get; set; }

    /// <summary>
    /// Gets or sets the warehouse identifier.
    /// </summary>
    public WarenlagerKey WarehouseId { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the return warehouse.
    /// </summary>
    public WarenlagerKey ReturnWarehouseId { get; set; }

    /// <summary>
    /// Gets or sets the language identifier.
    /// </summary>
    public SpracheKey LanguageId { get; set; }

    /// <summary>
    /// Gets or sets the date time offset when the entity has been created.
    /// </summary>
    public DateTimeOffset CreatedAt { get; set; }

    /// <summary>
    /// Gets or sets the date time offset when the entity has been updated successfully last.
    /// </summary>
    public DateTimeOffset? UpdatedAt { get; set; }

    /// <summary>
    /// Gets or sets the reason if blocked.
    /// </summary>
    public string? Reason { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the default shipping method.
    /// </summary>
    public VersandartKey ShippingMethodId { get; set; }

    /// <summary>
    /// Gets or sets whether document storage is enabled.
    /// </summary>
    public bool IsDocumentStorageEnabled { get; set; }

    /// <summary>
    /// Gets or sets whether stock update is enabled.
    /// </summary>
    public bool IsStockUpdateEnabled { get; set; }

    /// <summary>
    /// Gets or sets whether offer automapping is enabled.
    /// </summary>
    public bool IsOfferAutomappingEnabled { get; set; }

    /// <summary>
    /// Gets or sets offer automapping type.
    /// </summary>
    public ScxOfferAutomappingType OfferAutomappingType { get; set; }

    /// <summary>
    /// Gets or sets whether attribute import is enabled.
    /// </summary>
    public bool IsAttributeImportEnabled { get; set; }

    /// <summary>
    /// Gets or sets the mode for order confirmations.
    /// </summary>
    public ScxOrderConfirmType OrderConfirmationType { get; set; }

    /// <summary>
    /// Gets or sets the p key of the default payment method.
    /// </summary>
    public ZahlungsartKey PaymentMethodId { get; set; }

    /// <summary>
    /// Gets or sets the amount of days after which pending offers will be deleted.
    /// </summary>
    public int PendingOfferDeletionIntervalDays { get; set; }

    /// <summary>
    /// Gets or sets the amount of days after which completed offers will be deleted.
    /// </summary>
    public int CompletedOfferDeletionIntervalDays { get; set; }

    /// <summary>
    /// Indicates whether it's deleted.
    /// </summary>
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Gets or sets whether the channel supports product variations (Attributes).
    /// </summary>
    public bool IsVariationsSupported { get; set; }

    /// <summary>
    /// Gets or sets whether HBW-prices are supported.
    /// </summary>
    public bool IsQuantityPriceSupported { get; set; }

    /// <summary>
    /// Gets or sets the type of transferring invoice files.
    /// </summary>
    public ScxInvoiceDocumentTransferType InvoiceDocumentTransfer { get; set; }

    /// <summary>
    /// Gets or sets whether combining an order is possible.
    /// </summary>
    public bool IsAllowCombineOrders { get; set; }
}
